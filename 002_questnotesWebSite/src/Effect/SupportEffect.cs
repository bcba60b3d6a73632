/*
 * Defines a base for effects driven by a flat value, a dice count and a dependent status, plus a
 * support effect built on it that boosts other effects with the same effect index. The three
 * settings live both in editable properties and in EffectData: SetEffect copies data into the
 * properties and DataReflect writes them back, so edits reach EffectData only after DataReflect.
 * ValueInt and ValueDiceInt parse the text settings, first expanding special text against the
 * current scenario. A running support adds itself to the action's SupportEffects list, and
 * GetValueString and GetEffectValue then add the value and dice of each support with the same
 * Index to their own.
 */
using questnotesWebSite.Attribute;
using questnotesWebSite.Data;
using questnotesWebSite.Enums;
using questnotesWebSite.Interface;
using QuestNotesCommon.Action;
using QuestNotesCommon.Attribute;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Xml.Serialization;
using QuestNotesCommon.Enums;
using questnotesWebSite.Manager;
using questnotesWebSite.ServiceReference1;
using System.Linq;
using questnotesWebSite.Utility;
using System.Runtime.Serialization;

namespace questnotesWebSite.Effect
{
    //==========
    // 効果値１を使用するエフェクト
    //==========
    public abstract class ValueEffectBase : EffectBase
    {
        /// <summary>
        /// Loads the three settings from EffectData into the editable properties before the base
        /// class does its own setup; DataReflect is the reverse step.
        /// </summary>
        protected override void SetEffect()
        {
            Value = EffectData.Value;
            ValueDice = EffectData.ValueDice;
            DependencyStatus = EffectData.DependencyStatus;

            base.SetEffect();
        }

        /// <summary>
        /// Writes the edited properties back into EffectData, then lets the base class write its
        /// own; until this runs, GetValueString and GetEffectValue, which read EffectData, still
        /// see the old values.
        /// </summary>
        public override void DataReflect()
        {
            EffectData.Value = Value;
            EffectData.ValueDice = ValueDice;
            EffectData.DependencyStatus = DependencyStatus;

            base.DataReflect();
        }

        //--------------------------------------------------------------------------------
        // フィールド
        //--------------------------------------------------------------------------------
        //==========
        // プライベートフィールド
        //==========
        private Statuses dependencyStatus;

        /// <summary>
        /// Both settings are kept as text so they can hold special text that ValueInt and
        /// ValueDiceInt expand before parsing.
        /// </summary>
        private string value;
        private string valueDice;

        //--------------------------------------------------------------------------------
        // プロパティ
        //--------------------------------------------------------------------------------
        //==========
        // パブリックプロパティ
        //==========

        //==========
        // DependencyStatus
        //==========
        [Description("依存するステータスを設定します。")]
        [Header("ステータス")]
        public Statuses DependencyStatus
        {
            get { return this.dependencyStatus; }
            set { this.dependencyStatus = value; }
        }

        //==========
        // Value
        //==========
        [Description("補正する値を設定します。")]
        [CommandControlMember(CommandControlMemberType.TextBox)]
        [Header("補正値")]
        public string Value
        {
            get { return this.value; }
            set { this.value = value; }
        }

        //==========
        // ValueDice
        //==========
        [Description("値に加えるダイスの数を設定します。")]
        [Header("ダイス")]
        [CommandControlMember(CommandControlMemberType.TextBox)]
        public string ValueDice
        {
            get { return this.valueDice; }
            set { this.valueDice = value; }
        }

        //==========
        // ValueInt
        //==========
        [System.Xml.Serialization.XmlIgnore]
        [IgnoreDataMember]
        public int ValueInt
        {
            // Turns Value into a number: with a scenario loaded, special text is first replaced
            // using that scenario's Id; text that then fails to parse yields 0, because TryParse
            // sets the out value to 0 on failure.
            get
            {
                int value = 0;

                if (UserDataManager.ScenarioData != null)
                {
                    string text = TextUtility.ReplaceAllSpecialText(Value, UserDataManager.ScenarioData.Id);
                    int.TryParse(text, out value);
                }
                else
                {
                    int.TryParse(Value, out value);
                }

                return value;
            }
            set
            {
                // Stores the plain decimal form, so any special text previously held in Value is
                // replaced.
                Value = value.ToString();
            }
        }

        //==========
        // ValueDiceInt
        //==========
        [System.Xml.Serialization.XmlIgnore]
        [IgnoreDataMember]
        public int ValueDiceInt
        {
            // Same parsing as ValueInt, applied to the dice count text; non-numeric text gives 0
            // dice.
            get
            {
                int value = 0;

                if (UserDataManager.ScenarioData != null)
                {
                    string text = TextUtility.ReplaceAllSpecialText(ValueDice, UserDataManager.ScenarioData.Id);
                    int.TryParse(text, out value);
                }
                else
                {
                    int.TryParse(ValueDice, out value);
                }

                return value;
            }
            set
            {
                ValueDice = value.ToString();
            }
        }

        //--------------------------------------------------------------------------------
        // メソッド
        //--------------------------------------------------------------------------------
        //==========
        // プロテクテッドメソッド
        //==========

        //==========
        // 補正値をテキストにして返す
        //==========
        protected virtual string GetValueString(IEnumerable<SupportEffect> supportEffects)
        {
            // A null argument becomes an empty list, so both sums below are 0 and only this
            // effect's own numbers are shown.
            if (supportEffects == null)
            {
                supportEffects = new List<SupportEffect>();
            }

            // Only supports whose EffectData.Index equals this effect's index count. Example: own
            // dice 1 and matching supports with dice 1 and 2 give valueDice 4; own value 2 and
            // supports with 3 and 0 give a value of 5 passed to GetDiceValueText.
            int valueDice = supportEffects.Where(p => p.EffectData.Index == this.EffectData.Index)
                .Sum(p => p.ValueDiceInt) + this.ValueDiceInt;

            // 結果の取得
            string resultText = TextUtility.GetDiceValueText(
                valueDice,
                this.ValueInt + supportEffects
                .Where(p => p.EffectData.Index == this.EffectData.Index)
                .Sum(p => p.ValueInt), true);

            // 依存するステータスに値がある
            if (this.EffectData.DependencyStatus != Statuses.None &&
                valueDice != 0)
            {
                // Both branches test EffectData.DependencyStatus, not the DependencyStatus
                // property; a dependent status together with a nonzero dice count gets the leading
                // " +".
                resultText = " +" + resultText;
            }
            // 依存するステータスに値がない
            else if (this.EffectData.DependencyStatus == Statuses.None &&
                valueDice == 0 && 
                !string.IsNullOrEmpty(resultText))
            {
                // With no dependent status, no dice and non-empty text, the first two characters
                // are dropped; in every other case the text is returned as GetDiceValueText built
                // it.
                resultText = resultText.Remove(0, 2);
            }

            return resultText;
        }

        /// <summary>
        /// Computes the final amount for an action: EffectData's value and dice, plus the acting
        /// character's bonus and dice for the dependent status, plus matching supports, plus one
        /// extra die for each will of type Value; the total never goes below 0.
        /// </summary>
        protected virtual int GetEffectValue(IActionData actionData)
        {
            // The character is looked up by the action's CharacterId and used below without a null
            // check, so it must exist.
            ServiceReference1.Character character =
                ServiceDataManager.GetCharacter(actionData.CharacterId);

            // 結果値
            int resultValue = 0;

            // エフェクトの効果値
            int effectValue = this.EffectData.ValueInt;
            int effectValueDice = this.EffectData.ValueDiceInt;

            // 依存するステータス
            Statuses dependencyStatus = this.EffectData.DependencyStatus;

            // 依存するステータスの値
            effectValue += character.GetStatusBonusValue(dependencyStatus);
            // Status bonus and dice are added even when the dependent status is None; what they
            // return then is up to the Character methods.
            effectValueDice += character.GetStatusDice(dependencyStatus);

            // サポート補正
            if (actionData.EffectableData.SupportEffects != null)
            {
                // Unlike RunEffect, this path tolerates a null SupportEffects list and then adds
                // nothing.
                effectValueDice += actionData.EffectableData.SupportEffects.Where(
                    p => p.EffectData.Index == this.EffectData.Index).Sum(p => p.ValueDiceInt);

                effectValue += actionData.EffectableData.SupportEffects.Where(
                    p => p.EffectData.Index == this.EffectData.Index).Sum(p => p.ValueInt);
            }
            
            // 結果値
            int resultDiceValue = 0;

            // 必殺か否か
            if (this.EffectData.HitResult == HitResult.Critical)
            {
                // A critical hit takes every die at its maximum of 6 instead of rolling. Example:
                // 2 dice plus 1 Value will gives 18.
                resultDiceValue = (6 * (effectValueDice + actionData.Wills.Where(
                    p => p == ServiceReference1.WillType.Value).Count()));
            }
            else
            {
                // Otherwise DiceUtility.Roll is called with 6 and the same dice count, which
                // includes each Value will.
                resultDiceValue = DiceUtility.Roll(6, effectValueDice + actionData.Wills.Where(
                    p => p == ServiceReference1.WillType.Value).Count());
            }

            // 結果計算
            resultValue = resultDiceValue + resultValue + effectValue;

            // resultValue starts at 0, so the sum above is just dice plus flat value; a negative
            // total is clamped. Example: 18 from dice with a flat value of -20 gives -2, returned
            // as 0.
            if (resultValue < 0)
            {
                resultValue = 0;
            }

            return resultValue;
        }
    }

    /// <summary>
    /// エフェクトを持つスキル・アイテムに効果を与えます。
    /// </summary>
    [Description("エフェクトを持つスキル・アイテムに効果を与えます。")]
    [Header("サポート")]
    [EditableControl(typeof(Controls.Effect.SupportEffectControl))]
    public class SupportEffect : ValueEffectBase, IRevisionEffect
    {
        /// <summary>
        /// Support effects can be edited at every timing.
        /// </summary>
        public override EditableTimingType EditableTimingType
        {
            get
            {
                return EditableTimingType.All;
            }
        }

        //--------------------------------------------------------------------------------
        // メソッド
        //--------------------------------------------------------------------------------
        //==========
        // パブリックメソッド
        //==========

        public override string ToString(IEnumerable<SupportEffect> supportEffects = null, bool isContinue = false)
        {
            // Supports passed in are merged into the shown numbers when they share this effect's
            // index.
            string valueText = GetValueString(supportEffects);

            return "サポート" + valueText + "。 ";
        }

        /// <summary>
        /// Registers this support on the current action so later effects' GetEffectValue can
        /// include it; the list must already exist because it is used without a null check.
        /// ActualValue is set to 1 whatever the configured value.
        /// </summary>
        public override void RunEffect(IActionData currentData, ServiceReference1.ActionData actionData = null)
        {
            // EffectableDataに登録
            currentData.EffectableData.SupportEffects.Add(this);

            this.EffectData.ActualValue = 1;
        }

        /// <summary>
        /// A support has nothing to show, so this returns null rather than a task, and callers must
        /// check before awaiting.
        /// </summary>
        public override Task<bool>
            ShowEffect(string actionOwner, Controls.BoardObjectControl targetObject, ServiceReference1.Character targetCharacterData)
        {
            return null;
        }

        /// <summary>
        /// Adds this support only when the collection is a List&lt;SupportEffect&gt; at run time;
        /// any other sequence, or null, is left as it is and nothing is recorded.
        /// </summary>
        public void SetRevision(ServiceReference1.Character character, RevisionData revisionData, IEnumerable<SupportEffect> supportEffects)
        {
            List<SupportEffect> _supportEffects = supportEffects as List<SupportEffect>;

            if (_supportEffects != null)
            {
                _supportEffects.Add(this);
            }
        }
    }
}
