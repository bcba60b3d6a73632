/*
 * Builds preset game data. DefaultEffectFactory makes condition effects (death, injury, knockout)
 * and a will-damage effect aimed at a given character. DefaultActionFactory makes the built-in
 * action and reaction skills. Each condition effect carries its Condition serialized as text in
 * Tag, so the condition's own effects travel inside the EffectData. DefaultActionFactory maps
 * ActionType and ReactionType values to newly built Skill objects and returns null for unmapped
 * values. Its static constructor stores only first aid in DefaultSkills, and that is the skill
 * GetDefaultSkill looks up by Id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Effect;
using QuestNotesCommon.Enums;
using questnotesWebSite.Enums;
using QuestNotesCommon.Utility;

namespace questnotesWebSite.Utility
{
    public static class DefaultEffectFactory
    {
        /// <summary>
        /// Death condition with two StatusCondition effects, one for Action and one for Reaction;
        /// knockout is built the same way and differs only in Type, Name and thumbnail.
        /// </summary>
        public static EffectData CreateDeathEffect(string targetCharacterId)
        {
            EffectData effect = new EffectData();
            effect.ClientEffectType = ClientEffectType.GetCondition;
            effect.ActualType = EffectType.GetCondition;
            effect.IsVisibleEffectText = true;

            Condition condition = new Condition();

            List<EffectData> datas = new List<EffectData>();
            datas.Add(new EffectData() { ClientEffectType = questnotesWebSite.Enums.ClientEffectType.StatusCondition, ConditionType = ConditionType.Action });
            datas.Add(new EffectData() { ClientEffectType = questnotesWebSite.Enums.ClientEffectType.StatusCondition, ConditionType = ConditionType.Reaction });

            condition.EffectList = datas;
            condition.Type = "death";
            condition.Name = "死亡";
            condition.Thumbnail = "http://storage.example/assets/6eee38df-74a3-44e5-acc4-a0f5192696c5";

            // The condition is stored as serialized text, so whatever reads Tag must deserialize
            // it as a Condition.
            effect.Tag = SerializeUtility.Serialize<Condition>(condition);
            effect.TargetCharacterId = targetCharacterId;
            effect.ActualValue = 1;
            return effect;
        }

        public static EffectData CreateInjureEffect(string targetCharacterId)
        {
            EffectData effect = new EffectData();
            effect.ClientEffectType = ClientEffectType.GetCondition;
            effect.ActualType = EffectType.GetCondition;
            effect.IsVisibleEffectText = true;

            Condition condition = new Condition();
                
            List<EffectData> datas = new List<EffectData>();
            // Injured characters get -1 on Will.
            datas.Add(new EffectData() { ValueInt = -1, DependencyStatus = Statuses.Will} );

            condition.EffectList = datas;
            condition.Type = "injure";
            condition.Name = "重傷";
            condition.Thumbnail = "http://storage.example/assets/9fb4a34e-bdab-4f4e-9ef2-d134c9d5aaa6";

            effect.Tag = SerializeUtility.Serialize<Condition>(condition);
            effect.TargetCharacterId = targetCharacterId;
            effect.ActualValue = 1;
            return effect;
        }

        public static EffectData CreateKnockoutEffect(string targetCharacterId)
        {
            EffectData effect = new EffectData();
            effect.ClientEffectType = ClientEffectType.GetCondition;
            effect.ActualType = EffectType.GetCondition;
            effect.IsVisibleEffectText = true;

            Condition condition = new Condition();
            List<EffectData> datas = new List<EffectData>();
            datas.Add(new EffectData() { ClientEffectType= ClientEffectType.StatusCondition, ConditionType= ConditionType.Action });
            datas.Add(new EffectData() { ClientEffectType=ClientEffectType.StatusCondition, ConditionType=ConditionType.Reaction });

            condition.EffectList = datas;
            // GetFirstAidAction's ClearCondition effect carries this same "knockout" string in its
            // Tag.
            condition.Type = "knockout";
            condition.Name = "気絶";
            condition.Thumbnail = "http://storage.example/assets/3e19cb8a-fee5-4b0c-8a45-030126585f3a";

            effect.Tag = SerializeUtility.Serialize<Condition>(condition);
            effect.TargetCharacterId = targetCharacterId;
            effect.ActualValue = 1;
            return effect;
        }

        public static EffectData CreateDamageWillEffect(string targetCharacterId){
            // Will damage of 1 with its effect text hidden, unlike the three condition effects.
            return new EffectData() { ClientEffectType = ClientEffectType.DamageWill, ActualType = EffectType.DamageWill, TargetCharacterId = targetCharacterId, ActualValue = 1, IsVisibleEffectText=false };
        }
    }



    public static class DefaultActionFactory
    {
        /// <summary>
        /// Filled only by the static constructor, with the first aid skill.
        /// </summary>
        internal static List<Skill> DefaultSkills { get; set; }

        static DefaultActionFactory()
        {
            DefaultSkills = new List<Skill>();
            DefaultSkills.Add(GetFirstAidAction());
        }

        public static Skill GetDefaultSkill(string id)
        {
            // Returns null when no stored skill has the id; since only first aid is stored, any
            // other id gives null.
            return DefaultSkills.Where(p=>p.Id==id).FirstOrDefault();
        }

        /// <summary>
        /// Each call builds a new Skill, so callers may change the result; Item, None and Skill
        /// return skills that set only a name.
        /// </summary>
        public static Skill GetDefaultAction(ActionType action)
        {
            if (action == ActionType.Action)
            {
                return GetActionAction();
            }
            else if (action == ActionType.FirstAid)
            {
                return GetFirstAidAction();
            }
            else if (action == ActionType.Attack)
            {
                return GetAttackAction();
            }
            else if (action == ActionType.Item)
            {
                return GetItemAction();
            }
            else if (action == ActionType.Move)
            {
                return GetMoveAction();
            }
            else if (action == ActionType.Wait)
            {
                return GetWaitAction();
            }
            else if (action == ActionType.Skill)
            {
                return GetSkillAction();
            }
            else if (action == ActionType.None)
            {
                return GetNoneAction();
            }
            else
                return null;
        }

        /// <summary>
        /// The Skill reaction reuses the same name-only skill as the Skill action.
        /// </summary>
        public static Skill GetDetaulReaction(ReactionType reaction)
        {
            if (reaction == ReactionType.Dodge)
            {
                return GetDodgeSkill();
            }
            else if (reaction == ReactionType.Block)
            {
                return GetBlockAction();
            }
            else if (reaction == ReactionType.Resist)
            {
                return GetResistSkill();
            }
            else if (reaction == ReactionType.Skill)
            {
                return GetSkillAction();
            }
            else
                return null;
        }

        public static Skill GetResistSkill()
        {
            // Resist and Dodge are both 1-AP reactions with one effect each, depending on
            // Intelligence and Flee respectively.
            return new Skill
            {
                AP = 1,
                Name = "抵抗",
                SkillType = SkillType.None,
                SkillTimingType = SkillTimingType.Reaction,
                EffectList = { new EffectData() { DependencyStatus = Statuses.Intelligence, ClientEffectType = ClientEffectType.Resist } },
                Range = -1,
                EffectText = "\\nは抵抗しようとした。",
                Description = ""
            };
        }

        public static Skill GetDodgeSkill()
        {
            return new Skill
            {
                AP = 1,
                Name = "回避",
                SkillType = SkillType.None,
                SkillTimingType = SkillTimingType.Reaction,
                EffectList = { new EffectData() { DependencyStatus = Statuses.Flee, ClientEffectType = ClientEffectType.Dodge } },
                Range = -1,
                EffectText = "\\nは回避しようとした。",
                Description = ""
            };
        }


        public static Skill GetBlockAction()
        {
            // Costs 2 AP, one more than dodge or resist.
            Skill skill = new Skill() { AP=2, Name="防御", SkillType=SkillType.None , SkillTimingType= SkillTimingType.Reaction };

            // Two reduction effects: Def reduces Atk damage and Mdef reduces Matk damage.
            // DataReflect copies each effect's settings into its EffectData before that is added.
            ReduceDamageEffect effect = EffectUtility.GetEffect(new EffectData() { ClientEffectType = ClientEffectType.ReduceDamage }) as ReduceDamageEffect;
            // The "as" cast yields null if GetEffect returns another effect type, and this
            // assignment would then throw.
            effect.ReduceType = ReduceDamageType.Atk;
            effect.DependencyStatus = Statuses.Def;
            effect.DataReflect();
            skill.EffectList.Add(effect.EffectData);

            ReduceDamageEffect effect2 = EffectUtility.GetEffect(new EffectData() { ClientEffectType = ClientEffectType.ReduceDamage }) as ReduceDamageEffect;
            effect2.ReduceType = ReduceDamageType.Matk;
            effect2.DependencyStatus = Statuses.Mdef;
            effect2.DataReflect();
            skill.EffectList.Add(effect2.EffectData);

            skill.Range = -1;
            skill.Description = "";
            skill.EffectText = "\\nは防御した。";

            return skill;
        }

        public static Skill GetWaitAction()
        {
            // Wait sets no effects; it only spends 1 AP and shows its text.
            return new Skill { Name = "待機", SkillType = SkillType.None, SkillTimingType = SkillTimingType.Action, AP = 1, Range = -1, Description = "", EffectText = "\\nは待機した。" };
        }

        public static Skill GetActionAction()
        {
            // Action costs 6 AP, and its single effect needs no target character; no EffectText is
            // set.
            return new Skill { Name = "アクション", SkillType = SkillType.None, SkillTimingType = SkillTimingType.Action, AP = 6, Description = "", 
                EffectList = { new EffectData() { IsRequireTargetCharacter=false, ClientEffectType= ClientEffectType.Action } }, 
                Range=0  };
        }

        public static Skill GetAttackAction()
        {
            // Attack costs 4 AP and deals dodgeable damage based on Atk, with ValueDiceInt of 1.
            return new Skill
            {
                Name = "攻撃",
                SkillType = SkillType.None,
                SkillTimingType = SkillTimingType.Action,
                AP = 4,
                EffectList = { new EffectData() { IsDodgeable = true, DependencyStatus = Statuses.Atk, ValueDiceInt = 1, ClientEffectType = ClientEffectType.Damage } },
                Range = 0,
                Description = "",
                EffectText = "\\nは攻撃した。"
            };
        }

        public static Skill GetMoveAction()
        {
            // Move costs 3 AP and targets a direction rather than a character, depending on Speed;
            // Range is left at Skill's default.
            return new Skill
            {
                Name = "移動",
                SkillType = SkillType.None,
                SkillTimingType = SkillTimingType.Action,
                AP = 3,
                EffectList = { new EffectData() { IsDirectionTarget=true, IsRequireTargetCharacter = false, IsDodgeable=false ,ClientEffectType = ClientEffectType.Move, DependencyStatus = Statuses.Speed } },
                Description = "",
                EffectText = "\\nは移動した。"
            };
        }

        public static Skill GetItemAction()
        {
            return new Skill { Name = "アイテム" };
        }

        public static Skill GetNoneAction()
        {
            return new Skill { Name = "なし" };
        }

        public static Skill GetSkillAction()
        {
            return new Skill { Name = "スキル" };
        }

        public static Skill GetFirstAidAction()
        {
            // The fixed Id is what GetDefaultSkill matches. First aid costs 100 AP and clears the
            // knockout condition with ValueInt 1.
            return new Skill
            {
                Id = "default:713405E2-5368-481B-B4B2-2DD3E9B7A7C4",
                Name = "応急手当",
                SkillType = SkillType.None,
                SkillTimingType = SkillTimingType.Action,
                AP = 100,
                EffectList = {new EffectData(){ IsRequireTargetCharacter=false, IsDodgeable = false, ClientEffectType= ClientEffectType.ClearCondition, Tag="knockout", ValueInt = 1  } },
                Range = 0,
                Description = "",
                EffectText = "\\nは\\tを応急手当した。"
            };
        }
    }
}
