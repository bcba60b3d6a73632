/*
 * Abstract base for skill and item effects, plus one concrete effect that changes attack type. The
 * XmlInclude list lets XmlSerializer round-trip the listed derived effects when they are declared
 * as EffectBase. Persisted values live in EffectData. Assigning EffectData calls SetEffect, so a
 * subclass can unpack its own fields. DataReflect is the reverse step that writes edited fields
 * back. The expected order is to assign EffectData to load, edit the properties, and call
 * DataReflect before the data is stored. StatusChangeTypeEffect follows that cycle through
 * EffectData.Tag and applies its result through SetRevision.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading.Tasks;
using questnotesWebSite.Enums;
using questnotesWebSite.Utility;
using QuestNotesCommon.Attribute;
using QuestNotesCommon.Enums;
using QuestNotesCommon.Interface;
using QuestNotesCommon.Utility;
using questnotesWebSite.ServiceReference1;

namespace questnotesWebSite.Effect
{
    /// <summary>
    /// 効果基底
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(DamageWillEffect))]
    [System.Xml.Serialization.XmlInclude(typeof(ReduceDamageEffect))]
    [System.Xml.Serialization.XmlInclude(typeof(ReplaceEffect))]
    [System.Xml.Serialization.XmlInclude(typeof(ResistEffect))]
    [System.Xml.Serialization.XmlInclude(typeof(RoundEffect))]
    [System.Xml.Serialization.XmlInclude(typeof(StatusConditionEffect))]
    [System.Xml.Serialization.XmlInclude(typeof(MoveEffect))]
    [System.Xml.Serialization.XmlInclude(typeof(GetDropEffect))]
    [System.Xml.Serialization.XmlInclude(typeof(SupportEffect))]
    [System.Xml.Serialization.XmlInclude(typeof(StatusChangeTypeEffect))]
    [System.Xml.Serialization.XmlInclude(typeof(ClearConditionEffect))]
    [System.Xml.Serialization.XmlInclude(typeof(DamageApEffect))]
    [System.Xml.Serialization.XmlInclude(typeof(DamageEffect))]
    [System.Xml.Serialization.XmlInclude(typeof(DamageSpEffect))]
    [System.Xml.Serialization.XmlInclude(typeof(DodgeEffect))]
    [System.Xml.Serialization.XmlInclude(typeof(EventEffect))]
    [System.Xml.Serialization.XmlInclude(typeof(GetConditionEffect))]
    [System.Xml.Serialization.XmlInclude(typeof(HitchEffect))]
    [System.Xml.Serialization.XmlInclude(typeof(KnockbackEffect))]
    [System.Xml.Serialization.XmlInclude(typeof(CheckEffect))]
    [System.Xml.Serialization.XmlInclude(typeof(InterruptEffect))]
    [System.Xml.Serialization.XmlInclude(typeof(RecoverEffect))]
    [System.Xml.Serialization.XmlInclude(typeof(RecoverSpEffect))]
    [System.Xml.Serialization.XmlInclude(typeof(RecoverWillEffect))]
    [System.Xml.Serialization.XmlInclude(typeof(RecoverApEffect))]
    [System.Xml.Serialization.XmlInclude(typeof(StatusEffect))]
    [System.Xml.Serialization.XmlInclude(typeof(TargetEffect))]
    [System.Xml.Serialization.XmlInclude(typeof(TriggerEffect))]
    public abstract class EffectBase : questnotesWebSite.Interface.IEffect, ISerializedCloneable
    {
        public EffectBase()
        {
        }

        [System.Xml.Serialization.XmlIgnoreAttribute]
        public string Name
        {
            get
            {
                // Display name resolved from the HeaderAttribute, as in TriggerBase; it is
                // excluded from XML.
                return QuestNotesCommon.Attribute.LocalizableAttribute.GetText<HeaderAttribute>(this);
            }
        }

        /// <summary>
        /// ステータスに関連する場合、その文字列表示を返す。
        /// </summary>
        public string GetStatusText()
        {
            // Statuses.None means the effect depends on no status, so callers get null instead of
            // a label.
            if (this.EffectData.DependencyStatus != QuestNotesCommon.Enums.Statuses.None)
            {
                return questnotesWebSite.Utility.EnumUtility.GetStatusType(this.EffectData.DependencyStatus);
            }
            return null;
        }

        /// <summary>
        /// Chain
        /// </summary>
        public virtual string GetChainedText()
        {
            // Empty by default; overrides may supply text.
            return "";
        }

        /// <summary>
        /// 編集可能なタイミング。
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute]
        public virtual EditableTimingType EditableTimingType { 
            get
            {
                // These are flag values, so the default allows editing at both reaction and action
                // timing.
                return EditableTimingType.Reaction | EditableTimingType.Action;
            }
        }

        // Starts as an empty EffectData, so reading EffectData before any assignment does not
        // return null. Only the setter triggers SetEffect, so changing this object in place does
        // not reload a subclass's fields.
        EffectData effectData = new EffectData();
        /// <summary>
        /// 関連する効果データ
        /// </summary>
        public EffectData EffectData
        {
            get
            {
                return this.effectData;
            }
            set {
                this.effectData = value;
                // Runs after the new data is stored, so overrides read the new EffectData when
                // they unpack their fields.
                this.SetEffect();
            }
        }

        /// <summary>
        /// 効果をセットする
        /// </summary>
        protected virtual void SetEffect()
        {
        }

        /// <summary>
        /// データ反映する。
        /// </summary>
        public virtual void DataReflect()
        {
        }

        /// <summary>
        /// データを説明文にして返す。
        /// </summary>
        /// <param name="supportEffects"></param>
        /// <param name="isContinue"></param>
        public abstract string ToString(IEnumerable<SupportEffect> supportEffects = null, bool isContinue = false);

        /// <summary>
        /// 効果を発揮する。
        /// </summary>
        /// <param name="currentData"></param>
        /// <param name="actionData"></param>
        public abstract void RunEffect(questnotesWebSite.Interface.IActionData currentData, ActionData actionData = null);
        // Async display of the effect on a board object for the given character.
        public abstract Task<bool> ShowEffect(string actionOwner, Controls.BoardObjectControl targetObject, Character targetCharacterData);
    }


    /// <summary>
    /// Changes the damage type and element of attacks. Both values travel through EffectData.Tag as
    /// a serialized ElementValueData. Inherit on either value means leave that value as it is.
    /// </summary>
    [questnotesWebSite.Attribute.EditableControl(typeof(questnotesWebSite.Controls.Effect.StatusChangeTypeEffectControl))]
    [HeaderAttribute("タイプ変更")]
    [DescriptionAttribute("攻撃タイプを変更します。。")]
    public class StatusChangeTypeEffect : EffectBase, IRevisionEffect
    {
        public override EditableTimingType EditableTimingType
        {
            get
            {
                // Editable only at Passive timing; the change reaches characters through
                // SetRevision.
                return EditableTimingType.Passive;
            }
        }

        /// <summary>
        /// ダメージタイプ
        /// </summary>
        [HeaderAttribute("タイプ")]
        [DescriptionAttribute("ダメージの種類を設定します。")]
        public DamageType DamageType { get; set; }

        /// <summary>
        /// 属性
        /// </summary>
        [HeaderAttribute("属性")]
        [DescriptionAttribute("属性を設定します。")]
        public ElementType ElementType { get; set; }

        protected override void SetEffect()
        {
            // An empty Tag, or one that deserializes to null, leaves DamageType and ElementType at
            // their current values.
            if (!string.IsNullOrEmpty(this.EffectData.Tag))
            {
                var data = QuestNotesCommon.Utility.SerializeUtility.Deserialize<ElementValueData>(this.EffectData.Tag);
                if (data != null)
                {
                    this.DamageType = data.DamageType;
                    this.ElementType = data.ElementType;
                }
            }
            base.SetEffect();
        }

        public override void DataReflect()
        {
            // Tag is rewritten each time, so edits to an effect already saved are kept.
            if (this is ISerializeEffect == false)
            {
                // Reached only for effects that are not ISerializeEffect. It packs both fields so
                // SetEffect can restore them on the next EffectData assignment.
                var data = new ElementValueData
                {
                    DamageType = this.DamageType,
                    ElementType = this.ElementType
                };
                this.EffectData.Tag = QuestNotesCommon.Utility.SerializeUtility.Serialize(data);
            }
            base.DataReflect();
        }

        /// <summary>
        /// 効果を String 化する。
        /// </summary>
        /// <param name="support"></param>
        /// <param name="isContinue"></param>
        public override string ToString(IEnumerable<SupportEffect> support = null, bool isContinue = false)
        {
            // Builds the description from whichever values are not Inherit; the support and
            // isContinue arguments are not read. With only the element set, the result is
            // 属性を<label>に変更する。. With both set, it is 属性を<label>、ダメージタイプを<label>に変更する。. With both
            // Inherit, only に変更する。 remains.
            string text = "";
            if (this.ElementType != ElementType.Inherit)
            {
                text = string.Format("属性を{0}", LabeledEnumAttribute.GetLabel(this.ElementType));
            }
            if (this.DamageType != DamageType.Inherit)
            {
                if (!string.IsNullOrEmpty(text))
                {
                    // The separator is added only when the element part was already written.
                    text += "、";
                }
                text += string.Format("ダメージタイプを{0}", LabeledEnumAttribute.GetLabel(this.DamageType));
            }
            text += "に変更する。";
            return text;
        }

        public override string GetChainedText()
        {
            return "";
        }
        /// <summary>
        /// 効果を発揮する。
        /// </summary>
        /// <param name="currentData"></param>
        /// <param name="actionData"></param>
        public override void RunEffect(questnotesWebSite.Interface.IActionData currentData, ActionData actionData = null) {
            // Only sets ActualValue to 1; neither argument is read.
            this.EffectData.ActualValue = 1;
        }

        public override Task<bool> ShowEffect(string actionOwner, Controls.BoardObjectControl targetObject, Character targetCharacterData)
        {
            return null;
        }

        /// <summary>
        /// 修正値データに反映する。
        /// </summary>
        /// <param name="character"></param>
        /// <param name="revisionData"></param>
        /// <param name="supportEffects"></param>
        public void SetRevision(Character character, questnotesWebSite.Data.RevisionData revisionData, IEnumerable<SupportEffect> supportEffects)
        {
            // Writes to character.RevisionData; the revisionData and supportEffects arguments are
            // not read. A null character does nothing. Inherit values are skipped, so any type or
            // element already on RevisionData is kept.
            if (character != null)
            {
                if (this.DamageType != DamageType.Inherit)
                {
                    character.RevisionData.DamageType = this.DamageType;
                }
                if (this.ElementType != ElementType.Inherit)
                {
                    character.RevisionData.ElementType = this.ElementType;
                }
            }
        }
    }
}
