/*
 * Turns stored effect data into the matching runtime effect object and walks trees of chained
 * effects. GetEffect compares ClientEffectType against each known kind in turn and wraps the same
 * EffectData instance in the matching effect class. Any type not listed falls back to
 * StatusEffect. The three recursive helpers visit each effect before its ChainedEffect list, depth
 * first and in sequence order. RecurrenceCheck stops at the first match, RecurrenceChange applies
 * an action to every node, and RecurrenceChangeWithCount runs a predicate on every node and counts
 * the true results.
 */
using System;
using System.IO.IsolatedStorage;
using System.Runtime.Serialization.Json;
using System.Windows.Controls;
using System.Xml.Serialization;
using questnotesWebSite.Effect;
using questnotesWebSite.Manager;
using System.Collections;
using questnotesWebSite.ServiceReference1;
using System.Collections.Generic;
using questnotesWebSite.Enums;

namespace questnotesWebSite.Utility
{
    /// <summary>
    /// エフェクト操作ユーティリティ
    /// </summary>

    public static class EffectUtility
    {
        /// <summary>
        /// エフェクトの手に入れる
        /// </summary>
        /// <param name="effectData"></param>
        /// <returns></returns>
        public static EffectBase GetEffect(EffectData effectData)
        {
            // Each branch tests a distinct enum member, so their order does not change the
            // outcome; a kind without a branch here becomes a StatusEffect.
            if (effectData.ClientEffectType == ClientEffectType.Recover)
            {
                // The effect receives the caller's EffectData object itself, so values the effect
                // writes into it, such as TriggerEffect's ActualValue and Tag, are seen on the
                // caller's object.
                return new RecoverEffect() {EffectData = effectData};
            }
            else if (effectData.ClientEffectType == ClientEffectType.RecoverAP)
            {
                                return new RecoverApEffect() { EffectData = effectData};
            }
            else if (effectData.ClientEffectType == ClientEffectType.RecoverSP)
            {
                                return new RecoverSpEffect() { EffectData = effectData};
            }
            else if (effectData.ClientEffectType == ClientEffectType.RecoverWill)
            {
                                return new RecoverWillEffect() { EffectData = effectData};
            }
            else if (effectData.ClientEffectType == ClientEffectType.Damage)
            {
                                return new DamageEffect() { EffectData = effectData};
            }
            else if (effectData.ClientEffectType == ClientEffectType.DamageAP)
            {
                                return new DamageApEffect() { EffectData = effectData};
            }
            else if (effectData.ClientEffectType == ClientEffectType.DamageSP)
            {
                                return new DamageSpEffect() { EffectData = effectData};
            }
            else if (effectData.ClientEffectType == ClientEffectType.DamageWill)
            {
                                return new DamageWillEffect() { EffectData = effectData};
            }
            else if (effectData.ClientEffectType == ClientEffectType.ClearCondition)
            {
                                return new ClearConditionEffect() { EffectData = effectData};
            }else if (effectData.ClientEffectType == ClientEffectType.GetCondition)
            {
                                return new GetConditionEffect() { EffectData = effectData };
            }
            else if (effectData.ClientEffectType == ClientEffectType.Move)
            {
                                return new MoveEffect() { EffectData = effectData };
            }
            else if (effectData.ClientEffectType == ClientEffectType.Hitch)
            {
                                return new HitchEffect() { EffectData = effectData};
            }
            else if (effectData.ClientEffectType == ClientEffectType.Knockback)
            {
                                return new KnockbackEffect() { EffectData = effectData};
            }
            else if (effectData.ClientEffectType == ClientEffectType.Event)
            {
                                return new EventEffect() { EffectData = effectData };
            }
            else if (effectData.ClientEffectType == ClientEffectType.Action)
            {
                                return new ActionEffect() { EffectData = effectData };
            }
            else if (effectData.ClientEffectType == ClientEffectType.Dodge)
            {
                                return new DodgeEffect() { EffectData = effectData };
            }
            else if (effectData.ClientEffectType == ClientEffectType.ReduceDamage)
            {
                                return new ReduceDamageEffect() { EffectData = effectData };
            }
            else if (effectData.ClientEffectType == ClientEffectType.Replace)
            {
                                return new ReplaceEffect() { EffectData = effectData};
            }
                        else if (effectData.ClientEffectType == ClientEffectType.Resist)
                        {
                            return new ResistEffect() { EffectData = effectData };
                        }
            else if (effectData.ClientEffectType == ClientEffectType.Check)
                        {
                                return new CheckEffect() { EffectData = effectData };
                        }
            else if (effectData.ClientEffectType == ClientEffectType.Trigger)
                        {
                                // Trigger maps to TriggerEffect, which expects the serialized
                                // trigger in Tag.
                                return new TriggerEffect() { EffectData = effectData };
                        }
            else if (effectData.ClientEffectType == ClientEffectType.Round)
                        {
                                return new RoundEffect() { EffectData = effectData };
                        }
            else if (effectData.ClientEffectType == ClientEffectType.Target)
            {
                                return new TargetEffect() { EffectData = effectData};
            }
            else if (effectData.ClientEffectType == ClientEffectType.Support)
            {
                                return new SupportEffect() { EffectData = effectData};
            }
            else if (effectData.ClientEffectType == ClientEffectType.GetDrop)
            {
                                return new GetDropEffect() { EffectData = effectData};
            }
            else if (effectData.ClientEffectType == ClientEffectType.Interrupt)
            {
                                return new InterruptEffect() { EffectData = effectData};
            }else if (effectData.ClientEffectType == ClientEffectType.StatusChangeType)
            {
                                return new StatusChangeTypeEffect() { EffectData = effectData};
            }
            else if (effectData.ClientEffectType == ClientEffectType.StatusCondition)
            {
                // StatusCondition has its own class, and only the values left unmatched reach the
                // fallback below.
                return new StatusConditionEffect() { EffectData = effectData };
            }
            else
            {
                // Fallback for every ClientEffectType not matched above, including any value added
                // to the enum later.
                return new StatusEffect() { EffectData = effectData};
            }
        }

        /// <summary>
        /// 再帰処理判定
        /// </summary>
        /// <param name="effects"></param>
        /// <param name="predicate"></param>
        /// <returns></returns>

        public static bool RecurrenceCheck(IEnumerable<EffectData> effects, Predicate<EffectData> predicate)
        {
            // Pre-order traversal: a node is tested before its chained effects, and a later
            // sibling only after the earlier sibling's whole subtree, e.g. [A(chain [B]), C] is
            // tested as A, B, C.
            foreach(var effect in effects)
            {
                var result = predicate(effect);
                if(result == true){
                    // Returns at the first match, so the predicate never runs on nodes after it.
                    return true;
                }
            
                // Each ChainedEffect must be a non-null collection, because foreach over null
                // throws; an empty one ends that branch. A chain that loops back to an earlier
                // effect would recurse without end.
                var result2 = RecurrenceCheck(effect.ChainedEffect, predicate);
                if(result2 == true){
                    return true;
                }
            }

            // Also the result for an empty sequence.
            return false;
        }

        /// <summary>
        /// 再帰処理判定
        /// </summary>
        /// <param name="effects"></param>
        /// <param name="action"></param>
        /// <returns></returns>

        public static void RecurrenceChange(IEnumerable<EffectData> effects, Action<EffectData> action)
        {
            foreach (var effect in effects)
            {
                // The action runs before ChainedEffect is read, so if it replaces a node's chain,
                // the replacement is what gets visited.
                action(effect);

                RecurrenceChange(effect.ChainedEffect, action);
            }
        }

        /// <summary>
        /// 再帰処理判定
        /// </summary>
        /// <param name="effects"></param>
        /// <param name="action"></param>
        /// <returns></returns>

        public static int RecurrenceChangeWithCount(IEnumerable<EffectData> effects, Predicate<EffectData> action)
        {
            var result = 0;
            foreach (var effect in effects)
            {
                // The predicate runs on every node, even after true results; there is no early
                // exit as in RecurrenceCheck.
                var b = action(effect);
                if (b)
                {
                    result++;
                }

                // Example: [A(true, chain [B(false), C(true)]), D(true)] gives 1 for A, 1 from A's
                // subtree and 1 for D, a total of 3.
                result += RecurrenceChangeWithCount(effect.ChainedEffect, action);
            }

            // Zero for an empty sequence.
            return result;
        }

    }
}
