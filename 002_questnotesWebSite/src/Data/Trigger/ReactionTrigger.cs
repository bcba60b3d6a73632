/*
 * Defines reaction triggers that decide whether a character reacts to an action, using the
 * reacting actor and the IActionData passed to IsTriggered. The leaf triggers return
 * !IsCounterTrigger when their condition holds and IsCounterTrigger otherwise, so setting the
 * counter flag inverts the test, including the fallback when action data or characters are
 * missing. Characters are resolved from ids through ServiceDataManager. The target and owner
 * triggers wrap another TriggerBase and re-run it with a different character as the actor, after
 * copying their own counter flag onto it. ToString builds a Japanese phrase from the current
 * settings.
 */
using System;
using System.Linq;
using questnotesWebSite.Enums;
using QuestNotesCommon.Enums;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Interface;
using questnotesWebSite.Utility;
using questnotesWebSite.Manager;
using questnotesWebSite.Attribute;
using QuestNotesCommon.Attribute;

namespace questnotesWebSite.Data.Trigger
{
    /// <summary>
    /// Fixes EditableTimingType to Reaction for every trigger derived from it.
    /// </summary>
    public abstract class ReactionTriggerBase : TriggerBase
    {
        public override EditableTimingType EditableTimingType
        {
            get { return EditableTimingType.Reaction; }
        }
    }

    [HeaderAttribute("サイド")]
    [DescriptionAttribute("敵、パーティー、味方、どのサイドのアクションかで判定します。")]
    [EditableControl(typeof(Controls.Trigger.SideTriggerControl))]
    public class SideTrigger : ReactionTriggerBase
    {
        [Header("タイプ")]
        [Description("敵、パーティー、味方、どのサイドで判定するか指定します。")]
        public SideType Type
        {
            get;
            set;
        }

        /// <summary>
        /// Finds the action's target character by id first, then by board position, and tests it
        /// against Type. With no action data or no target found, the result is IsCounterTrigger.
        /// Example: Type Own with IsCounterTrigger false returns true only when actor.Id equals the
        /// target's Id.
        /// </summary>
        public override bool IsTriggered(ServiceReference1.Character actor, IActionData actionData = null)
        {
            if (actionData != null)
            {
                var targetCharacter = ServiceDataManager.GetCharacter(actionData.TargetCharacterId);
                // 自分対象で使えるスキルのように、対象が明示的な場合は、対象キャラクターのサイドで計算
                if (targetCharacter == null)
                {
                    // For actions aimed at a location, the character standing at (LocationX,
                    // LocationY) on the board is taken as the target.
                    targetCharacter = BoardUtility.GetCharacterFromPoint(new System.Windows.Point(actionData.LocationX, actionData.LocationY));
                }
                if (targetCharacter != null)
                {
                    if (Type == SideType.Own)
                    {
                        if (actor.Id == targetCharacter.Id)
                        {
                            return !this.IsCounterTrigger;
                        }
                    }
                    else if (Type == SideType.Party)
                    {
                        // With no party this case never matches and falls through to
                        // IsCounterTrigger; otherwise it matches when the target's Id appears
                        // among the actor's party characters.
                        if (actor.Party != null)
                        {
                            var isPartyCharacter = actor.Party.Character.Where(p => p.Id == targetCharacter.Id).FirstOrDefault();
                            if (isPartyCharacter != null)
                            {
                                return !this.IsCounterTrigger;
                            }
                        }
                    }
                    else if (Type == SideType.Side)
                    {
                        if (actor.Side == targetCharacter.Side)
                        {
                            return !this.IsCounterTrigger;
                        }
                    }
                    else if (Type == SideType.Actor)
                    {
                        // Ignores both the actor and the resolved target and only checks that the
                        // action's owner id equals its target id, which makes it a self-targeted
                        // action. A target character must still have been resolved above.
                        if (actionData.CharacterId == actionData.TargetCharacterId)
                        {
                            return !this.IsCounterTrigger;
                        }
                    }
                }
            }

            // Reached when there is no action data, no target character, or a failed check.
            return IsCounterTrigger;
        }

        public override string ToString()
        {
            return string.Format("{0}{1}場合", LocalizableAttribute.GetText<LabeledEnumAttribute>(Type), getConnectString());
        }
    }

    [DescriptionAttribute("アクションのタイプで判定します。")]
    [EditableControl(typeof(Controls.Trigger.ActionTypeReactionTriggerControl))]
    [HeaderAttribute("行動タイプ")]
    public class ActionTypeReactionTrigger : ReactionTriggerBase
    {
        [Description("判定するアクションのタイプを選択します。")]
        [Header("タイプ")]
        public ActionType ActionType
        {
            get;
            set;
        }

        /// <summary>
        /// Only ActionData instances are considered; any other IActionData implementation, or null,
        /// yields IsCounterTrigger.
        /// </summary>
        public override bool IsTriggered(ServiceReference1.Character actor, IActionData action = null)
        {
            ActionData actionData = action as ActionData;
            if (actionData != null && actionData.ActionType == ActionType)
            {
                return !this.IsCounterTrigger;
            }
            return IsCounterTrigger;
        }

        public override string ToString()
        {
            return string.Format("アクションが{0}{1}場合", ActionType, getConnectString());
        }
    }



    [EditableControl(typeof(Controls.Trigger.ActionTargetReactionTriggerControl))]
    [HeaderAttribute("ターゲット")]
    [DescriptionAttribute("アクションの対象で判定します。")]
    public class ActionTargetReactionTrigger : ReactionTriggerBase
    {
        [Description("判定するためのトリガーを設定します。")]
        [Header("トリガー")]
        public TriggerBase Trigger
        {
            get;
            set;
        }

        /// <summary>
        /// Applies the nested Trigger to the action's target, passed in as the actor, while requiring that a target exists.
        /// This copies this trigger's counter flag onto the nested one, so that one decides the
        /// final result.
        /// </summary>
        public override bool IsTriggered(ServiceReference1.Character actor, IActionData action = null)
        {
            // Without action data no target is looked up, so the nested trigger is never consulted
            // and the counter flag alone decides.
            var targetCharacter = action != null ? ServiceDataManager.GetCharacter(action.TargetCharacterId) : null;
            if (targetCharacter != null)
            {
                if (Trigger != null)
                {
                    // The assignment stays on the nested instance after the call, so its flag
                    // keeps tracking this one.
                    Trigger.IsCounterTrigger = IsCounterTrigger;

                    return Trigger.IsTriggered(targetCharacter, action);
                }
            }

            // Reached when there is no target or no nested trigger.
            return IsCounterTrigger;
        }

        public override string ToString()
        {
            if (Trigger != null)
            {
                return string.Format("対象が{0}{1}場合", Trigger.ToString(), getConnectString());
            }

            // Without a nested trigger the description is empty rather than a partial phrase.
            return"";
        }
    }

    [HeaderAttribute("アクター")]
    [DescriptionAttribute("行動主で判定します。")]
    [EditableControl(typeof(Controls.Trigger.ActionOwnerReactionTriggerControl))]
    public class ActionOwnerReactionTrigger : ReactionTriggerBase
    {
        [Description("判定するためのトリガーを設定します。")]
        [Header("トリガー")]
        public TriggerBase Trigger
        {
            get;
            set;
        }

        /// <summary>
        /// Works like ActionTargetReactionTrigger but evaluates the nested trigger with the
        /// action's owner (CharacterId) as the actor, so the reacting character is ignored. With no
        /// action, an unknown owner or no nested trigger, the result is IsCounterTrigger.
        /// </summary>
        public override bool IsTriggered(ServiceReference1.Character actor, IActionData action = null)
        {
            if (action != null)
            {
                var actionOwner = ServiceDataManager.GetCharacter(action.CharacterId);
                if (actionOwner != null)
                {
                    if (Trigger != null)
                    {
                        // Copying the flag hands the inversion to the nested trigger, whose result
                        // is returned unchanged.
                        Trigger.IsCounterTrigger = IsCounterTrigger;

                        return Trigger.IsTriggered(actionOwner, action);
                    }
                }
            }

            return IsCounterTrigger;
        }

        public override string ToString()
        {
            if (Trigger != null)
            {
                return string.Format("アクターが{0}{1}場合", Trigger.ToString(), getConnectString());
            }

            return "";
        }
    }


    [EditableControl(typeof(Controls.Trigger.EffectTypeReactionTriggerControl))]
    [HeaderAttribute("エフェクト")]
    [DescriptionAttribute("アクションのエフェクトの種類、回避可能かどうか、抵抗可能かどうかで判定します。")]
    public class EffectTypeReactionTrigger : ReactionTriggerBase
    {
        [HeaderAttribute("エフェクトタイプ")]
        [Description("判定するエフェクトの種類を指定します。")]
        public ClientEffectType EffectType
        {
            get;
            set;
        }

        [HeaderAttribute("回避")]
        [Description("判定するエフェクトが回避可能かどうか指定します。")]
        public CanType IsDodgeable
        {
            get;
            set;
        }

        [HeaderAttribute("抵抗")]
        [Description("判定するエフェクトが抵抗可能かどうか指定します。")]
        public CanType IsResistable
        {
            get;
            set;
        }

        [HeaderAttribute("種類")]
        [Description("判定するエフェクトが魔法か物理かを指定します。")]
        public CanType IsSpell
        {
            get;
            set;
        }

        /// <summary>
        /// Starts from a match and clears set for each criterion that is not left at its "any"
        /// value (ClientEffectType.None or CanType.Either). The action matches only if every active
        /// criterion passes, so with all criteria at "any", every non-null action matches.
        /// </summary>
        public override bool IsTriggered(ServiceReference1.Character actor, IActionData action = null)
        {
            if (action != null)
            {
                var effectList = action.EffectableData.EffectList;
                var set = true;
                if (EffectType != ClientEffectType.None)
                {
                    // Passes when EffectUtility.RecurrenceCheck reports success for the predicate
                    // over the action's effect list.
                    var check = EffectUtility.RecurrenceCheck(effectList, 
                        effect => effect.ClientEffectType == EffectType);

                    if (!check)
                    {
                        set = false;
                    }
                }

                if (IsSpell != CanType.Either)
                {
                    // Spell status comes from the skill definition only when the effectable is a
                    // CharacterSkill.
                    if (action.EffectableData is CharacterSkill)
                    {
                        var skill = action.EffectableData as CharacterSkill;
                        if (skill.Skill.IsSpell)
                        {
                            if (IsSpell != CanType.Can)
                            {
                                set = false;
                            }
                        }
                        else
                        {
                            if (IsSpell != CanType.Cant)
                            {
                                set = false;
                            }
                        }
                    }
                    else
                    {
                        // Non-skill effectables count as non-spell: they fail only a Can
                        // requirement and pass Cant.
                        if (IsSpell == CanType.Can)
                        {
                            set = false;
                        }
                    }
                }

                if (IsResistable != CanType.Either)
                {
                    // The predicate compares each effect's IsResistable with the wanted boolean,
                    // with Can mapping to true and Cant to false. The dodge check below works the
                    // same way, and each check runs separately over the list.
                    var check = EffectUtility.RecurrenceCheck(effectList,
                        effect => effect.IsResistable == (IsResistable == CanType.Can));

                    if (!check)
                    {
                        set = false;
                    }
                }

                if (IsDodgeable != CanType.Either)
                {
                    var check = EffectUtility.RecurrenceCheck(effectList,
                        effect => effect.IsDodgeable == (IsDodgeable == CanType.Can));

                    if (!check)
                    {
                        set = false;
                    }
                }

                if (set)
                {
                    return !IsCounterTrigger;
                }
            }


            return IsCounterTrigger;
        }

        public override string ToString()
        {
            // Each clause is prepended, so the text reads dodge, resist, spell, then effect type.
            // Example: IsDodgeable Can, IsSpell Cant and EffectType None give "回避できる物理の" before
            // 効果.
            string result = "";
            if ((EffectType != ClientEffectType.None))
            {
                result = string.Format("{0}", EffectType);
            }
            if (IsSpell != CanType.Either)
            {
                if (IsSpell == CanType.Can)
                {
                    result = "魔法の" + result;
                }
                else
                {
                    result = "物理の" + result;
                }
            }
            if (IsResistable != CanType.Either)
            {
                if (IsResistable == CanType.Can)
                {
                    result = "抵抗できる" + result;
                }
                else
                {
                    result = "抵抗できない" + result;
                }
            }

            if (IsDodgeable != CanType.Either)
            {
                if (IsDodgeable == CanType.Can)
                {
                    result = "回避できる" + result;
                }
                else
                {
                    result = "回避できない" + result;
                }
            }

            return string.Format("{0}効果を{1}場合", result, getConnectString("含む"));
        }
    }

    [EditableControl(typeof(Controls.Trigger.SkillDependencyTypeReactionTriggerControl))]
    [DescriptionAttribute("エフェクトの効果が依存するステータスによって判定します。")]
    [HeaderAttribute("依存ステータス")]
    public class SkillDependencyTypeReactionTrigger : TriggerBase
    {
        [Description("どのステータスで判定するか指定します。")]
        [Header("ステータスタイプ")]
        public  QuestNotesCommon.Enums.Statuses Type
        {
            get;
            set;
        }

        public override bool IsTriggered(ServiceReference1.Character actor, IActionData action = null)
        {
            // Only skill actions qualify; the test succeeds when any effect in the list depends on
            // the chosen status Type.
            if (action is ActionData && ((ActionData)action).ActionType == ActionType.Skill)
            {
                var effectList = action.EffectableData.EffectList;

                if (effectList.Where(p => p.DependencyStatus == Type).FirstOrDefault() != null)
                {
                    return !this.IsCounterTrigger;
                }
            }
            return IsCounterTrigger;
        }

        public override string ToString()
        {
            return string.Format("依存ステータスが{0}の効果を{1}場合", Type, getConnectString("含む"));
        }
    }
}
