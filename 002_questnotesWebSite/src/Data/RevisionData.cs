/*
 * Holds one set of stat adjustments: movement, HP, SP, AP and Will, elemental attack and defense,
 * dice-backed combat values, cut, sting and blow pairs, range, weight, hiding, element and damage
 * type. ApplyRevisionEffect fills it by walking a list of effect data. Trigger effects are checked
 * against the owning character and, when they fire, their chained effects are applied by
 * recursion. Every effect implementing IRevisionEffect writes its change into this object through
 * SetRevision. ConditionTypes holds an observable list of ConditionType values.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using questnotesWebSite.Effect;
using questnotesWebSite.Enums;
using questnotesWebSite.ServiceReference1;

using QuestNotesCommon.Interface;
using QuestNotesCommon.Utility;

namespace questnotesWebSite.Data
{
    /// <summary>
    /// Properties are plain fields behind getters and setters; none of them raises a change
    /// notification in this class.
    /// </summary>
    public class RevisionData : QuestNotesCommon.Model.StructuralObjectBase, ISerializedCloneable
    {

        #region Field

        private int MoveField;

        private int hp;

        private int sp;

        private int ap;

        private int will;

        /// <summary>
        /// The elemental attack and defense pairs, Fire through DarkDef, have getters only, and no
        /// member of this class assigns these fields.
        /// </summary>
        private int fire;

        private int fireDef;

        private int wind;

        private int windDef;

        private int water;

        private int waterDef;

        private int earth;

        private int earthDef;

        private int light;

        private int lightDef;

        private int dark;

        private int darkDef;
        private int AtkField;

        /// <summary>
        /// Each of Atk, Matk, Hit, Flee and Resist has a matching Dice field beside it, and all of
        /// them are settable.
        /// </summary>
        private int AtkDiceField;

        private int DefField;

        private int MatkField;

        private int MatkDiceField;

        private int MdefField;

        private int HitField;

        private int HitDiceField;

        private int FleeField;

        private int FleeDiceField;

        private int ResistField;

        private int ResistDiceField;

        /// <summary>
        /// Like the elemental pairs, Cut through BlowDef and Weight expose getters only, and no
        /// member of this class assigns them.
        /// </summary>
        private int CutField;

        private int CutDefField;

        private int StingField;

        private int StingDefField;

        private int BlowField;

        private int BlowDefField;

        private int SpeedField;

        private int RangeField;

        private int MinRangeField;

        private int WeightField;

        private int HideField;

        /// <summary>
        /// ElementType and DamageType hold the enum value 0 until they are set.
        /// </summary>
        private ElementType ElementTypeField;

        private DamageType DamageTypeField;
        #endregion

        #region Property

        public int Move
        {
            get { return this.MoveField; }
            set { this.MoveField = value; }
        }

        public int HP
        {
            get { return this.hp; }
            set { this.hp = value; }
        }

        public int SP
        {
            get { return this.sp; }
            set { this.sp = value; }
        }

        public int AP
        {
            get { return this.ap; }
            set { this.ap = value; }
        }

        public int Will
        {
            get { return this.will; }
            set { this.will = value; }
        }

        public int Fire
        {
            get { return this.fire; }
        }

        public int FireDef
        {
            get { return this.fireDef; }
        }

        public int Wind
        {
            get { return this.wind; }
        }

        public int WindDef
        {
            get { return this.windDef; }
        }

        public int Water
        {
            get { return this.water; }
        }

        public int WaterDef
        {
            get { return this.waterDef; }
        }

        public int Earth
        {
            get { return this.earth; }
        }

        public int EarthDef
        {
            get { return this.earthDef; }
        }

        public int Light
        {
            get { return this.light; }
        }

        public int LightDef
        {
            get { return this.lightDef; }
        }

        public int Dark
        {
            get { return this.dark; }
        }

        public int DarkDef
        {
            get { return this.darkDef; }
        }
        public int Atk
        {
            get { return this.AtkField; }
            set { this.AtkField = value; }
        }

        public int AtkDice
        {
            get { return this.AtkDiceField; }
            set { this.AtkDiceField = value; }
        }

        public int Def
        {
            get { return this.DefField; }
            set { this.DefField = value; }
        }

        public int Matk
        {
            get { return this.MatkField; }
            set { this.MatkField = value; }
        }

        public int MatkDice
        {
            get { return this.MatkDiceField; }
            set { this.MatkDiceField = value; }
        }

        public int Mdef
        {
            get { return this.MdefField; }
            set { this.MdefField = value; }
        }

        public int Hit
        {
            get { return this.HitField; }
            set { this.HitField = value; }
        }

        public int HitDice
        {
            get { return this.HitDiceField; }
            set { this.HitDiceField = value; }
        }

        public int Flee
        {
            get { return this.FleeField; }
            set { this.FleeField = value; }
        }

        public int FleeDice
        {
            get { return this.FleeDiceField; }
            set { this.FleeDiceField = value; }
        }

        public int Resist
        {
            get { return this.ResistField; }
            set { this.ResistField = value; }
        }

        public int ResistDice
        {
            get { return this.ResistDiceField; }
            set { this.ResistDiceField = value; }
        }

        public int Cut
        {
            get { return this.CutField; }
        }

        public int CutDef
        {
            get { return this.CutDefField; }
        }

        public int Sting
        {
            get { return this.StingField; }
        }

        public int StingDef
        {
            get { return this.StingDefField; }
        }

        public int Blow
        {
            get { return this.BlowField; }
        }

        public int BlowDef
        {
            get { return this.BlowDefField; }
        }

        public int Speed
        {
            get { return this.SpeedField; }
            set { this.SpeedField = value; }
        }

        public int Range
        {
            get { return this.RangeField; }
            set { this.RangeField = value; }
        }

        public int MinRange
        {
            get { return this.MinRangeField; }
            set { this.MinRangeField = value; }
        }

        public int Weight
        {
            get { return this.WeightField; }
        }

        public int Hide
        {
            get { return this.HideField; }
            set { this.HideField = value; }
        }

        public ElementType ElementType
        {
            get { return this.ElementTypeField; }
            set { this.ElementTypeField = value; }
        }

        public DamageType DamageType
        {
            get { return this.DamageTypeField; }
            set { this.DamageTypeField = value; }
        }

        #endregion

        public RevisionData()
        {
            // Starts ConditionTypes as an empty collection so readers can add to it without a null
            // check; the setter can still replace it.
            this.ConditionTypes = new ObservableCollection<Enums.ConditionType>();
        }

        /// <summary>
        /// ステータスを修正する
        /// </summary>
        public void ApplyRevisionEffect(IEnumerable<EffectData> effects, Character ownerCharacter, IEnumerable<SupportEffect> supportEffects = null, ActionData action = null)
        {
            // Entries are handled in list order, and all of them write into this same object, so a
            // later revision effect runs against the values an earlier one left.
            foreach (var effectData in effects)
            {
                // Resolves the runtime effect object from each data entry; its type chooses the
                // branch below.
                var effect = Utility.EffectUtility.GetEffect(effectData);

                // With no owner, a trigger is never evaluated, and the entry falls through to the
                // IRevisionEffect check instead.
                if (ownerCharacter != null && effect is TriggerEffect)
                {
                    // The trigger's settings are stored serialized in the entry's Tag.
                    var trigger = SerializeUtility.Deserialize<Trigger.TriggerBase>(effectData.Tag);

                    if (trigger.IsTriggered(ownerCharacter, action))
                    {
                        // Applies the chained list with the same owner, support effects and
                        // action, so chains nested in chains are expanded too. Example: a trigger
                        // whose chain holds an attack-up entry applies that entry only when
                        // IsTriggered returns true.
                        this.ApplyRevisionEffect(effectData.ChainedEffect, ownerCharacter, supportEffects, action);
                    }

                    // The trigger entry itself is never passed to SetRevision, even if its effect
                    // type also implements IRevisionEffect.
                    continue;
                }

                if (effect is IRevisionEffect)
                {
                    var revisionEffect = effect as IRevisionEffect;
                    // Each revision effect changes this object in place; ownerCharacter may be
                    // null here, and supportEffects defaults to null.
                    revisionEffect.SetRevision(ownerCharacter, this, supportEffects);
                }
            }
        }

        #region ISerializedCloneable メンバ

        /// <summary>
        /// Being observable, this collection raises change notifications on additions and removals;
        /// the auto-property setter lets a caller swap in another collection.
        /// </summary>
        public ObservableCollection<ConditionType> ConditionTypes
        {
            get;
            set;
        }

        #endregion
    }
}
