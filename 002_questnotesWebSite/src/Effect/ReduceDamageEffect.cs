/*
 * A reaction effect that lowers damage dealt to the effect's target. Its reduce, damage and
 * element types round-trip through EffectData.Tag as serialized ReduceDamageData. SetEffect reads
 * them before the base setup, and DataReflect writes them before the base step. When the action
 * hits, RunEffect subtracts the computed value from each matching Damage item in the action's
 * effect list, never going below zero. ToString builds the Japanese description.
 */
using questnotesWebSite.ServiceReference1;
using QuestNotesCommon.Enums;
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace questnotesWebSite.Effect
{
    [QuestNotesCommon.Attribute.HeaderAttribute("ダメージ軽減")]
    [QuestNotesCommon.Attribute.DescriptionAttribute("ダメージを軽減させます。")]
    [questnotesWebSite.Attribute.EditableControl(typeof(questnotesWebSite.Controls.Effect.ReduceDamageEffectControl))]
    public class ReduceDamageEffect : ElementalValueEffectBase, ISerializeEffect
    {
        private ReduceDamageType reduceType;

        protected override void SetEffect()
        {
            // An empty tag, or one that deserializes to null, leaves the current settings
            // unchanged.
            if (!string.IsNullOrEmpty(this.EffectData.Tag))
            {
                var data = QuestNotesCommon.Utility.SerializeUtility.Deserialize<ReduceDamageData>(this.EffectData.Tag);
                if (data != null)
                {
                    this.ReduceType = data.ReduceType;
                    this.DamageType = data.DamageType;
                    this.ElementType = data.ElementType;
                }
            }
            base.SetEffect();
        }

        public override void DataReflect()
        {
            var data = new ReduceDamageData()
            {
                DamageType = this.DamageType,
                ElementType = this.ElementType,
                ReduceType = this.ReduceType
            };
            
            EffectData.Tag = QuestNotesCommon.Utility.SerializeUtility.Serialize(data);


            base.DataReflect();

        }
        [QuestNotesCommon.Attribute.HeaderAttribute("ダメージタイプ")]
        [QuestNotesCommon.Attribute.DescriptionAttribute("ダメージの種類を指定します。")]
        public ReduceDamageType ReduceType
        {
            get { return this.reduceType; }
            set { this.reduceType = value; }
        }

        public override questnotesWebSite.Enums.EditableTimingType EditableTimingType
        {
            get
            {
                return Enums.EditableTimingType.Reaction;
            }
        }
        public override string ToString(System.Collections.Generic.IEnumerable<SupportEffect> support = null, bool isContinue = false)
        {
            var statusText = GetStatusText();
            var valueText = GetValueString(support);
            var 期間 = "する。";
            // isContinue ends the sentence with "し、" so another clause can follow, instead of the
            // closing "する。".
            if (isContinue) 期間 = "し、";

            if (this.ReduceType != ReduceDamageType.Either)
            {
                // The enum value's name is put in front as is. For example, Atk gives
                // "Atkダメージを…軽減する。". Either gives no prefix.
                return string.Format("{2}ダメージを{0}{1}軽減{3}", statusText, valueText, this.ReduceType, 期間);
            }
            else
            {
                return string.Format("ダメージを{0}{1}軽減{2}", statusText, valueText, 期間);
            }
        }

        /// <summary>
        /// このEffectの後続に、特殊な処理をするなどの文を追加するのに使います。
        /// </summary>
        public override string GetChainedText()
        {
            return "ダメージ軽減した場合、";
        }

        /// <summary>
        /// action is dereferenced on a hit, so it must be passed despite its null default. On a
        /// miss nothing changes.
        /// </summary>
        public override void RunEffect(questnotesWebSite.Interface.IActionData currentData, ActionData action = null)
        {

            if (QuestNotesCommon.Utility.ActionUtility.IsHit(currentData.HitResult))
            {
                var character = Manager.ServiceDataManager.GetCharacter(currentData.CharacterId);

                Utility.EffectUtility.RecurrenceChange(action.EffectableData.EffectList, item =>
                {

                    // A damage item matches when it targets this effect's target character. Either
                    // matches any status; Atk and Matk match only damage that depends on that
                    // status.
                    if (item.ClientEffectType == Enums.ClientEffectType.Damage &&
                        item.TargetCharacterId == this.EffectData.TargetCharacterId &&
                            ((ReduceType == ReduceDamageType.Either) ||
                            (item.DependencyStatus == Statuses.Atk
                               && ReduceType == ReduceDamageType.Atk) ||
                                (item.DependencyStatus == Statuses.Matk &&
                                ReduceType == ReduceDamageType.Matk)))
                    {
                        // The value is recomputed for each matching item. ActualValue is left
                        // holding the last one.
                        this.EffectData.ActualValue = this.GetEffectValue(currentData);
                        item.ActualValue -= this.EffectData.ActualValue;

                        // Reduction stops at zero. For example, 7 damage reduced by 10 gives -3,
                        // which is set to 0.
                        if (item.ActualValue < 0)
                        {
                            item.ActualValue = 0;
                        }
                    }
                });

            }

            return;
        }

        public override Task<bool> ShowEffect(string actionOwner, Controls.BoardObjectControl targetObject, ServiceReference1.Character targetCharacterData)
        {
            // No visual is shown: the result is null, not a completed task.
            return null;
        }
    }
}
