/*
 * Builds the lists of choices offered by the editors: variable setters, effects, triggers, targets
 * and commands. Each call creates new instances, so callers can change the returned items without
 * affecting other lists. Effects, triggers and targets are filtered by an EditableTimingType flag
 * value. An item is kept when its own timing is exactly All or contains the requested flag, and a
 * request for All turns filtering off. GetSetterArgumentType pairs some setter types with the enum
 * type that describes their argument.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuestNotesCommon.Variable;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Enums;
using questnotesWebSite.Effect;
using questnotesWebSite.Command;

namespace questnotesWebSite.Utility
{
    /// <summary>
    /// 共有オブジェクトに関連するユーティリティクラスです。
    /// </summary>
    public static class EditableUtility
    {
        /// <summary>
        /// 引数として使われる変数型を取得します。
        /// </summary>
        /// <param name="type">型</param>
        /// <returns>引数の型</returns>
        public static System.Type GetSetterArgumentType(System.Type type)
        {
            // Only exact type equality is checked, so a subclass of a listed setter falls through
            // to null.
            if (type == typeof(EnvironmentVariableSetter))
            {
                return typeof(EnvironmentVariableType);
            }
            else if (type == typeof(BoardVariableSetter))
            {
                return typeof(BoardVariableType);
            }
            else if (type == typeof(ControlVariableSetter))
            {
                return typeof(ControlVariableType);
            }
            else if (type == typeof(CharacterVariableSetter))
            {
                return typeof(CharacterVariableType);
            }
            else if (type == typeof(CharacterItemVariableSetter))
            {
                return typeof(CharacterItemVariableType);
            }
            else if (type == typeof(CharacterSkillVariableSetter))
            {
                return typeof(CharacterSkillVariableType);
            }
            else if (type == typeof(ScenarioVariableSetter))
            {
                return typeof(ScenarioVariableType);
            }
            // RandomDiceVariableSetter, RandomVariableSetter, WebVariableSetter and any other type
            // have no entry here and return null, so callers must handle null.
            return null;
        }

        /// <summary>
        /// 変数の一覧を取得します。
        /// </summary>
        /// <returns>変数の一覧</returns>
        public static IEnumerable<VariableSetterBase> GetVariableList()
        {
            // The order in which the setters are added is the order in which they are listed. Each
            // call returns a new collection.
            var defineList = new System.Collections.ObjectModel.ObservableCollection<VariableSetterBase>();
            defineList.Add(new EnvironmentVariableSetter());
            defineList.Add(new BoardVariableSetter());
            defineList.Add(new ControlVariableSetter());
            defineList.Add(new CharacterItemVariableSetter());
            defineList.Add(new CharacterVariableSetter());
            defineList.Add(new CharacterSkillVariableSetter());
            defineList.Add(new RandomDiceVariableSetter());
            defineList.Add(new RandomVariableSetter());
            defineList.Add(new ScenarioVariableSetter());
            defineList.Add(new WebVariableSetter());

            return defineList;
        }

        /// <summary>
        /// 効果の一覧を取得します。
        /// </summary>
        /// <param name="timingType">対応する編集可能回数</param>
        /// <param name="isRootEffect">指定した対応回数をルート効果として使う場合はtrue、そうではない場合はfalse。</param>
        /// <returns>効果の一覧</returns>
        public static IEnumerable<EffectBase> GetEffectList(EditableTimingType timingType, bool isRootEffect)
        {
            // One EffectData per client effect type is turned into an effect by
            // EffectUtility.GetEffect. Because Select is deferred, the effects are built only when
            // the result is enumerated, and each enumeration builds a new set. The timing
            // filtering below reads each built effect's EditableTimingType.
            var defineList = (new List<EffectData>()
            {
                new EffectData(){ClientEffectType = ClientEffectType.Status},
                new EffectData(){ClientEffectType = ClientEffectType.StatusCondition},
                new EffectData(){ClientEffectType = ClientEffectType.StatusChangeType},
                new EffectData(){ClientEffectType = ClientEffectType.Damage},
                new EffectData(){ClientEffectType = ClientEffectType.DamageSP},
                new EffectData(){ClientEffectType = ClientEffectType.DamageAP},
                new EffectData(){ClientEffectType = ClientEffectType.DamageWill},
                new EffectData(){ClientEffectType = ClientEffectType.Recover},
                new EffectData(){ClientEffectType = ClientEffectType.RecoverSP},
                new EffectData(){ClientEffectType = ClientEffectType.RecoverAP},
                new EffectData(){ClientEffectType = ClientEffectType.RecoverWill},
                new EffectData(){ClientEffectType = ClientEffectType.ClearCondition},
                new EffectData(){ClientEffectType = ClientEffectType.GetCondition},
                new EffectData(){ClientEffectType = ClientEffectType.Move},
                new EffectData(){ClientEffectType = ClientEffectType.Hitch},
                new EffectData(){ClientEffectType = ClientEffectType.Knockback},
                new EffectData(){ClientEffectType = ClientEffectType.GetDrop},
                new EffectData(){ClientEffectType = ClientEffectType.Event},
                new EffectData(){ClientEffectType = ClientEffectType.Target},
                new EffectData(){ClientEffectType = ClientEffectType.Dodge},
                new EffectData(){ClientEffectType = ClientEffectType.ReduceDamage},
                new EffectData(){ClientEffectType = ClientEffectType.Resist},
                new EffectData(){ClientEffectType = ClientEffectType.Replace},
                new EffectData(){ClientEffectType = ClientEffectType.Interrupt},
                new EffectData(){ClientEffectType = ClientEffectType.Check},
                new EffectData(){ClientEffectType = ClientEffectType.Trigger},
                new EffectData(){ClientEffectType = ClientEffectType.Round},
                new EffectData(){ClientEffectType = ClientEffectType.Support},
            }).Select(p => EffectUtility.GetEffect(p));

            switch (timingType)
            {
                case EditableTimingType.Passive:
                    // A non-root passive effect is filtered against the Action flag instead of
                    // Passive. For example, an effect whose timing is Action alone is offered here
                    // but not when isRootEffect is true.
                    if (isRootEffect == false)
                    {
                        return defineList.Where(p => p.EditableTimingType == EditableTimingType.All || p.EditableTimingType.HasFlag(EditableTimingType.Action));
                    }
                    else
                    {
                        // A root passive effect must allow Passive itself, or be marked exactly
                        // All.
                        return defineList.Where(p => p.EditableTimingType == EditableTimingType.All || p.EditableTimingType.HasFlag(timingType));
                    }
                case EditableTimingType.All:
                    // All breaks out of the switch so that the unfiltered list is returned below.
                    break;
                case EditableTimingType.Action:
                case EditableTimingType.Scenario:
                case EditableTimingType.Temporary:
                default:
                    // Action, Scenario, Temporary and any other value keep an effect when its
                    // timing is exactly All or includes every bit of timingType. For example, a
                    // request for Scenario keeps an effect marked Action|Scenario and drops one
                    // marked Action alone.
                    return defineList.Where(p => p.EditableTimingType == EditableTimingType.All || p.EditableTimingType.HasFlag(timingType));
            }
            return defineList;
        }

        /// <summary>
        /// 起動条件の一覧を取得します。
        /// </summary>
        /// <param name="timingType">対応する編集可能回数</param>
        /// <returns>起動条件の一覧</returns>
        public static IEnumerable<questnotesWebSite.Data.Trigger.TriggerBase> GetTriggerList(EditableTimingType timingType)
        {
            // The list is rebuilt on every call, and its order is the display order.
            var defineList = new List<questnotesWebSite.Data.Trigger.TriggerBase>();
            defineList.Add(new questnotesWebSite.Data.Trigger.CharacterIdTrigger());
            defineList.Add(new questnotesWebSite.Data.Trigger.StatusTrigger());
            defineList.Add(new questnotesWebSite.Data.Trigger.ConditionTrigger());
            defineList.Add(new questnotesWebSite.Data.Trigger.EquipTrigger());
            defineList.Add(new questnotesWebSite.Data.Trigger.RandomTrigger());
            defineList.Add(new questnotesWebSite.Data.Trigger.RoundTrigger());
            defineList.Add(new questnotesWebSite.Data.Trigger.ClassTrigger());
            defineList.Add(new questnotesWebSite.Data.Trigger.VariableTrigger());
            defineList.Add(new questnotesWebSite.Data.Trigger.SideTrigger());
            defineList.Add(new questnotesWebSite.Data.Trigger.EffectTypeReactionTrigger());
            defineList.Add(new questnotesWebSite.Data.Trigger.SkillDependencyTypeReactionTrigger());
            defineList.Add(new questnotesWebSite.Data.Trigger.ActionOwnerReactionTrigger());
            defineList.Add(new questnotesWebSite.Data.Trigger.ActionTargetReactionTrigger());
            defineList.Add(new questnotesWebSite.Data.Trigger.ActionTypeReactionTrigger());

            // The filtering rule is the same as for effects: exactly All, or a timing that
            // contains the requested flag. Where is deferred, so the check runs when the caller
            // enumerates the result.
            if (timingType != EditableTimingType.All)
            {
                return defineList.Where(p => p.EditableTimingType == EditableTimingType.All || p.EditableTimingType.HasFlag(timingType));
            }
            return defineList;
        }
        /// <summary>
        /// 効果の対象の一覧を取得します。
        /// </summary>
        /// <param name="timingType">対応する編集可能回数</param>
        /// <returns>効果の対象一覧</returns>
        public static IEnumerable<questnotesWebSite.Data.Target.TargetBase> GetTargetList(EditableTimingType timingType)
        {
            System.Collections.ObjectModel.ObservableCollection<questnotesWebSite.Data.Target.TargetBase> defineList;

            // Each call creates a new collection of target kinds, in a fixed order.
            defineList = new System.Collections.ObjectModel.ObservableCollection<questnotesWebSite.Data.Target.TargetBase>();
            defineList.Add(new questnotesWebSite.Data.Target.ActorTarget());
            defineList.Add(new questnotesWebSite.Data.Target.AwayTarget());
            defineList.Add(new questnotesWebSite.Data.Target.BetweenTarget());
            defineList.Add(new questnotesWebSite.Data.Target.OtherTarget());
            defineList.Add(new questnotesWebSite.Data.Target.OwnTarget());
            defineList.Add(new questnotesWebSite.Data.Target.RandomPointTarget());
            defineList.Add(new questnotesWebSite.Data.Target.RandomTarget());
            defineList.Add(new questnotesWebSite.Data.Target.RangeTarget());
            defineList.Add(new questnotesWebSite.Data.Target.SideTarget());
            defineList.Add(new questnotesWebSite.Data.Target.StatusTarget());
            defineList.Add(new questnotesWebSite.Data.Target.TargetedTarget());
            defineList.Add(new questnotesWebSite.Data.Target.TriggerTarget());

            // When a filter applies, the caller gets a deferred Where sequence rather than the
            // ObservableCollection. Only the All request returns the collection itself.
            if (timingType != EditableTimingType.All)
            {
                return defineList.Where(p => p.EditableTimingType == EditableTimingType.All || p.EditableTimingType.HasFlag(timingType));
            }
            return defineList;
        }

        /// <summary>
        /// コマンドの一覧を取得します。
        /// </summary>
        /// <returns>コマンドの一覧</returns>
        public static IEnumerable<BaseCommand> GetCommandList(bool isReference = false)
        {
            // The commands are added in their display order. ClassCommand is the only conditional
            // entry.
            var defineList = new List<BaseCommand>();
            defineList.Add(new MessageCommand());
            defineList.Add(new IfCommand());
            defineList.Add(new CheckCommand());
            defineList.Add(new LoopCommand());
            defineList.Add(new VariableCommand());
            defineList.Add(new VariableCollectionCommand());
            defineList.Add(new VariableSpecialCommand());
            defineList.Add(new EventIvokeCommand());
            defineList.Add(new EventOperationCommand());
            defineList.Add(new EventSyncCommand());
            defineList.Add(new EventSenderCommand());
            defineList.Add(new LoadDataCommand());
            defineList.Add(new NavigateCommand());
            defineList.Add(new SceneCommand());
            defineList.Add(new MoveCommand());
            defineList.Add(new StopCommand());
            defineList.Add(new CreateObjectCommand());
            defineList.Add(new CreateTipObjectCommand());
            defineList.Add(new FocusCommand());
            defineList.Add(new ChangeVisibilityCommand());
            defineList.Add(new ChangeObjectPropertyCommand());
            defineList.Add(new DeleteObjectCommand());
            defineList.Add(new DeleteTipObjectCommand());
            defineList.Add(new BackgroundCommand());
            defineList.Add(new SoundCommand());
            defineList.Add(new BoardEffectCommand());
            defineList.Add(new PartyCommand());
            defineList.Add(new SystemControlCommand());
            defineList.Add(new ButtonControlCommand());
            defineList.Add(new WindowCommand());
            defineList.Add(new ImageControlCommand());
            defineList.Add(new TextControlCommand());
            defineList.Add(new AnimationCommand());
            defineList.Add(new HomePointCommand());
            defineList.Add(new CharacterRefreshCommand());
            defineList.Add(new CharacterEquipCommand());
            defineList.Add(new MoneyCommand());
            defineList.Add(new ItemCommand());
            defineList.Add(new SkillCommand());
            // ClassCommand is offered only when isReference is false and a user is logged in as an
            // Administrator. A null User simply leaves it out.
            if (isReference == false)
            {
                if (Manager.UserDataManager.User != null &&
                    Manager.UserDataManager.User.UserType == UserType.Administrator)
                {
                    // When it is added, ClassCommand sits between SkillCommand and
                    // QuestStateCommand, so any index-based use of this list shifts by one
                    // depending on the user.
                    defineList.Add(new ClassCommand());
                }
            }
            defineList.Add(new QuestStateCommand());
            defineList.Add(new ShopCommand());
            defineList.Add(new WaitCommand());
            defineList.Add(new DisableCommand());

            return defineList;
        }
    }
}
