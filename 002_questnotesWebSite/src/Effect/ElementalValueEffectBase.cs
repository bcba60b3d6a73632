/*
 * Adds elemental and physical damage-type modifiers on top of the ValueEffectBase value for an
 * effect. DamageType and ElementType are persisted in EffectData.Tag as a serialized
 * ElementValueData. SetEffect reads them back before calling the base, and DataReflect writes them
 * before calling the base unless the instance implements ISerializeEffect. GetEffectValue resolves
 * Inherit settings from the acting character's RevisionData and adds the attacker-versus-target
 * element and damage-type differences. It then subtracts the target's resistance, taken from the
 * status opposite the effect's dependency status.
 */
using QuestNotesCommon.Attribute;
using System.Windows;
using System.Windows.Controls;
using questnotesWebSite.Controls;
using questnotesWebSite.Interface;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Manager;
using questnotesWebSite.Utility;
using QuestNotesCommon.Enums;
using QuestNotesCommon.Utility;
using questnotesWebSite.Enums;
namespace questnotesWebSite.Effect
{
    public abstract class ElementalValueEffectBase : ValueEffectBase
    {
        [Description("ダメージの種類を設定します。"), Header("タイプ")]
        public DamageType DamageType { get; set; }
        [Description("属性を設定します。"), Header("属性")]
        public ElementType ElementType { get; set; }

        protected override void SetEffect()
        {
            if(!string.IsNullOrEmpty(EffectData.Tag))
            {
                var tag = SerializeUtility.Deserialize<ElementValueData>(EffectData.Tag);
                // A Tag that deserializes to null leaves both properties at their current values.
                if (tag != null)
                {
                    DamageType = tag.DamageType;
                    ElementType = tag.ElementType;
                }
            }

            base.SetEffect();
        }

        public override void DataReflect()
        {
            // Subclasses implementing ISerializeEffect keep their own Tag contents, because this
            // class does not write to it for them.
            if (!(this is ISerializeEffect))
            {
                // The Tag is rewritten each time, so later edits to DamageType or ElementType are kept.
                var elementData = new ElementValueData();
                elementData.DamageType = DamageType;
                elementData.ElementType = ElementType;
                EffectData.Tag = SerializeUtility.Serialize<ElementValueData>(elementData);
            }
            base.DataReflect();
        }

        /// <summary>
        /// Both characters are looked up by the ids in currentData: the attacker by CharacterId and
        /// the defender by TargetCharacterId.
        /// </summary>
        protected override int GetEffectValue(IActionData currentData)
        {
            int result = base.GetEffectValue(currentData);

            ElementType element = ElementType;
            var character = ServiceDataManager.GetCharacter(currentData.CharacterId);
            var targetCharcter = ServiceDataManager.GetCharacter(currentData.TargetCharacterId);
            // Inherit takes the attacker's current element, so the bonus follows the character's
            // RevisionData rather than the effect.
            if (element == ElementType.Inherit)
            {
                element = character.RevisionData.ElementType;
            }

            result += CalculateElementValue(element, character, targetCharcter);

            DamageType damageType = DamageType;
            if (damageType == DamageType.Inherit)
            {
                damageType = character.RevisionData.DamageType;
            }

            // Unlike the element term, this term is not floored, so a defence larger than the
            // attack lowers the total. Example: Blow 3 against BlowDef 6 adds -3.
            result += CalculateDamagetTypeValue(damageType, character, targetCharcter);

            // When the dependency status has an opposite, the target resists with that status. Its
            // flat bonus is subtracted, then a DiceUtility.Roll(6, …) result using the target's
            // dice count for that status.
            Statuses oppsiteStatus = questnotesWebSite.Utility.ActionUtility.GetOppositeStatus(EffectData.DependencyStatus);
            if (oppsiteStatus != Statuses.None)
            {
                result -= targetCharcter.GetStatusBonusValue(oppsiteStatus);
                result -= DiceUtility.Roll(6, targetCharcter.GetStatusDice(oppsiteStatus));

            }

            return result;
        }

        private int CalculateDamagetTypeValue(DamageType damageType, Character character, Character targetChracter)
        {
            int result = 0;

            if (damageType == DamageType.Blow)
            {
                result = character.RevisionData.Blow;
                result -= targetChracter.RevisionData.BlowDef;
            }
            else if (damageType == DamageType.Cut)
            {
                result = character.RevisionData.Cut;
                result -= targetChracter.RevisionData.CutDef;
            }
            else if (damageType == DamageType.Sting)
            {
                result = character.RevisionData.Sting;
                result -= targetChracter.RevisionData.StingDef;
            }

            return result;
        }

        /// <summary>
        /// Uses the attacker's stat and the target's defence for the one matching element; an
        /// element matching none of the six branches yields 0.
        /// </summary>
        private int CalculateElementValue(ElementType elementType, Character character, Character targetChracter)
        {
            int result = 0;

            if (elementType == ElementType.Dark)
            {
                result = character.RevisionData.Dark;

                result -= targetChracter.RevisionData.DarkDef;
            }
            if (elementType == ElementType.Earth)
            {
                result = character.RevisionData.Earth;

                result -= targetChracter.RevisionData.EarthDef;
            }
            if (elementType == ElementType.Fire)
            {
                result = character.RevisionData.Fire;

                result -= targetChracter.RevisionData.FireDef;
            }
            if (elementType == ElementType.Light)
            {
                result = character.RevisionData.Light;

                result -= targetChracter.RevisionData.LightDef;
            }

            if (elementType == ElementType.Water)
            {
                result = character.RevisionData.Water;

                result -= targetChracter.RevisionData.WaterDef;
            }
            if (elementType == ElementType.Wind)
            {
                result = character.RevisionData.Wind;

                result -= targetChracter.RevisionData.WindDef;
            }

            // Floors the element term at zero, so resistance can cancel it but never reduce the
            // total. Example: Fire 5 against FireDef 8 gives -3, which is clamped to 0.
            if (result < 0)
            {
                result = 0;
            }

            return result;
        }
    }
}
