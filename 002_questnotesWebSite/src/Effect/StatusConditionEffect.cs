/*
 * Two passive effects that add to a character's revision totals through
 * IRevisionEffect.SetRevision. StatusConditionEffect adds a condition type, while StatusEffect
 * adds a flat value, and for some stats a dice count, to the stat named by DependencyStatus.
 * StatusConditionEffect stores its condition in EffectData.Tag as the enum member's name:
 * DataReflect writes it and SetEffect reads it back. Both effects build their description in
 * ToString, where isContinue replaces the closing phrase with a comma so several effects can be
 * joined into one sentence. RunEffect only sets ActualValue to 1, and ShowEffect returns null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using QuestNotesCommon.Attribute;
using questnotesWebSite.Controls;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Enums;
using questnotesWebSite.Attribute;
using questnotesWebSite.Utility;
using questnotesWebSite.Data;

namespace questnotesWebSite.Effect
{
    [EditableControl(typeof(Controls.Effect.ConditionEffectControl))]
    [HeaderAttribute("ステータスコンディション変化")]
    [Description("ステータスコンディションを変化させます。")]
    public class StatusConditionEffect : EffectBase,IRevisionEffect
    {
        #region Property

        public override EditableTimingType EditableTimingType
        {
            get { return EditableTimingType.Passive; }
        }

        ConditionType m_conditionType;
        [Header("コンディション")]
        [Description("コンディションを設定します。")]
        public ConditionType ConditionType
        {
            get { return m_conditionType; }
            set { m_conditionType = value; }
        }

        /// <summary>
        /// Stores the condition as its enum member name, which SetEffect parses back into
        /// m_conditionType.
        /// </summary>
        public override void DataReflect()
        {
            EffectData.Tag = m_conditionType.ToString();
        }

        protected override void SetEffect()
        {
            // A null or empty Tag keeps the current condition, which is the enum default on a new
            // effect. Parsing ignores case, and a Tag that names no member makes Enum.Parse throw.
            if (!string.IsNullOrEmpty(EffectData.Tag))
            {
                m_conditionType = (ConditionType)Enum.Parse(
                    typeof(ConditionType), EffectData.Tag, true);
            }
        }
        #endregion

        #region Method

        public override string ToString(
              IEnumerable<SupportEffect> support = null, bool isContinue = false)
        {
            // The label comes from the LabeledEnumAttribute on the condition's enum member.
            string resistanceValue = LocalizableAttribute.GetText<LabeledEnumAttribute>(
                                                this.ConditionType);
            string continueText = "を得る。";

            if (isContinue)
            {
                continueText = "、";
            }

            // Produces "[label]を得る。", or "[label]、" when another effect follows in the same
            // sentence.
            string strValue = string.Format("[{0}]{1}",
                      resistanceValue, continueText);

            return strValue;
        }

        public override void RunEffect(Interface.IActionData currentData,
                                       ActionData actionData = null)
        {            
            EffectData.ActualValue = 1;
        }

        public override Task<bool> ShowEffect(string actionOwner,
                 Controls.BoardObjectControl targetObject, Character targetCharacterData)
        {
            return null;
        }

        public void SetRevision(Character character,
             RevisionData revisionData, IEnumerable<SupportEffect> supportEffects)
        {
            // Each call adds one entry, so applying the same effect twice adds its condition
            // twice.
            revisionData.ConditionTypes.Add(ConditionType);         
        }
        #endregion
    }

    [EditableControl(typeof(Controls.Effect.StatusEffectControl))]
    [HeaderAttribute("ステータス変化")]
    [Description("ステータスを変化させます。")]
    public class StatusEffect : ValueEffectBase,IRevisionEffect
    {
        #region Property

        public override EditableTimingType EditableTimingType
        {
            get { return EditableTimingType.Passive; }
        }

        #endregion

        #region Method


        public override string ToString(
              IEnumerable<SupportEffect> support = null, bool isContinue = false)
        {
            // Supports count toward this effect only when their EffectData.Index equals this
            // effect's Index.
            string statusName = GetStatusText();

            if (support == null)
            {
                // A null support list becomes an empty one, so the sums below add 0.
                support = new List<SupportEffect>();
            }

            // For example, ValueInt 2 with two matching supports of ValueInt 1 each gives
            // actualValue 4; supports with another Index add nothing.
            int diceValue = ValueDiceInt + support.Where(
                 p => p.EffectData.Index == EffectData.Index).Sum(
                 p => p.ValueDiceInt);
            int actualValue = ValueInt + support.Where(
                p => p.EffectData.Index == EffectData.Index).Sum(
                p => p.ValueInt);

            // The combined values only decide whether any text appears; the modifier text that is
            // shown comes from GetValueString(support).
            string strValue = TextUtility.GetDiceValueText(
                                          diceValue, actualValue, true);

            if (!string.IsNullOrEmpty(strValue))
            {
                string disType = GetValueString(support);
                string continueText = "の修正を与える。";

                if (isContinue)
                {
                    continueText = "、";
                }

                strValue = string.Format("{0}{1}{2}",
                          statusName, disType, continueText);

                return strValue;
            }
            // An empty result from GetDiceValueText means there is nothing to describe, so the
            // method returns an empty string.
            return "";
        }

        public override void RunEffect(Interface.IActionData currentData,
                                                ActionData actionData = null)
        {
            EffectData.ActualValue = 1;
        }

        public override Task<bool> ShowEffect(string actionOwner,
            Controls.BoardObjectControl targetObject, Character targetCharacterData)
        {
            return null;
        }

        public void SetRevision(Character character,
            RevisionData revisionData, IEnumerable<SupportEffect> supportEffects)
        {
            //直接ステータスを修正する
            int actualValue = ValueInt;
            int diceValue = ValueDiceInt;

            //サポートのリビジョンを加算するのす
            if (supportEffects != null)
            {
                // For example, ValueInt 2 and ValueDiceInt 1, plus one matching support of
                // ValueInt 3 and dice 1, give actualValue 5 and diceValue 2.
                actualValue += supportEffects.Where(
                  p => p.EffectData.Index == EffectData.Index).Sum(
                                 p => p.ValueInt);

                diceValue += supportEffects.Where(
                  p => p.EffectData.Index == EffectData.Index).Sum(
                                 p => p.ValueDiceInt);
            }

            //六属性値ならとりあえずキャラクターデータにつめる
            if (character != null)
            {
                // The six base stats take only the flat value; diceValue is not used for them.
                if (DependencyStatus == QuestNotesCommon.Enums.Statuses.Strength)
                {
                    character.StrengthRevision += actualValue;
                }

                if (DependencyStatus == QuestNotesCommon.Enums.Statuses.Dexterity)
                {
                    character.DexterityRevision += actualValue;
                }

                if (DependencyStatus == QuestNotesCommon.Enums.Statuses.Intelligence)
                {
                    character.IntelligenceRevision += actualValue;
                }

                if (DependencyStatus == QuestNotesCommon.Enums.Statuses.Constitution)
                {
                    character.ConstitutionRevision += actualValue;
                }

                if (DependencyStatus == QuestNotesCommon.Enums.Statuses.Sense)
                {
                    character.SenseRevision += actualValue;
                }

                if (DependencyStatus == QuestNotesCommon.Enums.Statuses.Agility)
                {
                    character.AgilityRevision += actualValue;
                }
            }

            // Only Atk, Matk, Flee, Hit and Resist also take the dice sum; every other stat takes
            // only the flat value.
            if (DependencyStatus == QuestNotesCommon.Enums.Statuses.Atk)
            {
                revisionData.Atk += actualValue;
                revisionData.AtkDice += diceValue;
            }

            if (DependencyStatus == QuestNotesCommon.Enums.Statuses.Matk)
            {
                revisionData.Matk += actualValue;
                revisionData.MatkDice += diceValue;
            }

            if (DependencyStatus == QuestNotesCommon.Enums.Statuses.Mdef)
            {
                revisionData.Mdef += actualValue;
            }

            if (DependencyStatus == QuestNotesCommon.Enums.Statuses.Def)
            {
                revisionData.Def += actualValue;
            }

            if (DependencyStatus == QuestNotesCommon.Enums.Statuses.Flee)
            {
                revisionData.Flee += actualValue;
                revisionData.FleeDice += diceValue;
            }

            if (DependencyStatus == QuestNotesCommon.Enums.Statuses.Hit)
            {
                revisionData.Hit += actualValue;
                revisionData.HitDice += diceValue;
            }

            if (DependencyStatus == QuestNotesCommon.Enums.Statuses.AP)
            {
                revisionData.AP += actualValue;
            }

            if (DependencyStatus == QuestNotesCommon.Enums.Statuses.HP)
            {
                revisionData.HP += actualValue;
            }

            if (DependencyStatus == QuestNotesCommon.Enums.Statuses.SP)
            {
                revisionData.SP += actualValue;
            }

            if (DependencyStatus == QuestNotesCommon.Enums.Statuses.Range)
            {
                revisionData.Range += actualValue;
            }

            if (DependencyStatus == QuestNotesCommon.Enums.Statuses.Will)
            {
                revisionData.Will += actualValue;
            }

            if (DependencyStatus == QuestNotesCommon.Enums.Statuses.Speed)
            {
                revisionData.Speed += actualValue;
            }

            if (DependencyStatus == QuestNotesCommon.Enums.Statuses.Resist)
            {
                revisionData.Resist += actualValue;
                revisionData.ResistDice += diceValue;
            }

            if (DependencyStatus == QuestNotesCommon.Enums.Statuses.MinRange)
            {
                revisionData.MinRange += actualValue;
            }

            if (DependencyStatus == QuestNotesCommon.Enums.Statuses.Move)
            {
                revisionData.Move += actualValue;
            }
        }

        #endregion 
    }
}
