/*
 * Turns enum values into lists and display text. Reflection over an enum's public static fields
 * gives its members. Two wrappers ask LocalizableAttribute for the LabeledEnumAttribute text of a
 * value. Two switches map HitResult and ComparisonOperator values to fixed Japanese phrases. Each
 * switch falls back to the value's ToString() for a member it does not list, so an unlisted value
 * shows its name instead of throwing. The methods share no state and can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using QuestNotesCommon.Action;
using QuestNotesCommon.Attribute;
using QuestNotesCommon.Enums;
using questnotesWebSite.Enums;

namespace questnotesWebSite.Utility
{
    /// <summary>
    /// 列挙型の値と表示文字列のヘルパ
    /// </summary>
    public static class EnumUtility
    {
        /// <summary>
        /// 列挙型の全ての値を定義順に返します。
        /// </summary>
        public static List<T> GetNamesAsEnum<T>()
        {
            // An enum's members are its public static fields, so reading each field with a null
            // instance yields every member; T is not constrained to Enum, so any other type's
            // public static field values are cast to T as well.
            return typeof(T).GetFields(BindingFlags.Public | BindingFlags.Static)
                            .Select(p => (T)p.GetValue(null))
                            .ToList();
        }

        /// <summary>
        /// 列挙型の全ての名前を定義順に返します。
        /// </summary>
        public static IEnumerable<string> GetNames(Type enumType)
        {
            // GetFields runs when the method is called, while the Select projection runs only when
            // the caller enumerates the result.
            return enumType.GetFields(BindingFlags.Public | BindingFlags.Static)
                           .Select(p => p.Name);
        }

        /// <summary>
        /// ステータスの表示名
        /// </summary>
        public static string GetStatusType(this Statuses status)
        {
            // Declared as an extension method, so callers can write status.GetStatusType(); the
            // text is whatever LocalizableAttribute.GetText gives for this value with
            // LabeledEnumAttribute.
            return LocalizableAttribute.GetText<LabeledEnumAttribute>(status);
        }

        /// <summary>
        /// スキルのタイミングの表示名
        /// </summary>
        public static string GetSkillTimingTypeText(Enum skillTimingType)
        {
            // Takes Enum rather than one enum type, so any timing enum can be passed.
            return LocalizableAttribute.GetText<LabeledEnumAttribute>(skillTimingType);
        }

        /// <summary>
        /// 行動の結果の文章
        /// </summary>
        public static string GetHitResult(HitResult hitResult)
        {
            switch (hitResult)
            {
                case HitResult.None:
                    return "結果なし";
                case HitResult.Hit:
                    return "ヒットした";
                case HitResult.Miss:
                    return "外れた";
                case HitResult.Resist:
                    return "レジストした";
                case HitResult.CriticalHit:
                    return "クリティカルが発生した";
                case HitResult.CriticalBlock:
                    return "クリティカルのダメージをブロックした";
                case HitResult.Interrupt:
                    return "中断されてしまった";
                case HitResult.FumbleHit:
                    return "ファンブルが発生した";
                case HitResult.FumbleBlock:
                    return "ファンブルをブロックした";
                case HitResult.FailedByRange:
                    return "範囲外で失敗している";
                case HitResult.FailedByAP:
                    return "APで失敗している";
                case HitResult.FailedByObject:
                    return "失敗している";
                case HitResult.FailedBySP:
                    return "SPで失敗している";
                case HitResult.FailedByWill:
                    return "Willで失敗している";
                case HitResult.FailedByCondition:
                    return "条件で失敗している";
            }
            // Reached only for a value not listed above, such as a number cast to HitResult that
            // matches no member, which prints as its number.
            return hitResult.ToString();
        }

        /// <summary>
        /// 演算子の文字列。isSentence では「と等しい」のように値に続く形にします。
        /// </summary>
        public static string GetThresholdText(ComparisonOperator type, bool isSentence = false)
        {
            // Only Equal and NotEqual change with isSentence; the four ordering operators return
            // the same text either way.
            switch (type)
            {
                case ComparisonOperator.Equal:
                    return isSentence ? "と等しい" : "等しい";
                case ComparisonOperator.GreaterOrEqual:
                    return "以上";
                case ComparisonOperator.Greater:
                    return "より大きい";
                case ComparisonOperator.LessOrEqual:
                    return "以下";
                case ComparisonOperator.Less:
                    return "より小さい";
                case ComparisonOperator.NotEqual:
                    return isSentence ? "と等しくない" : "等しくない";
            }
            // Reached only for a value outside the six cases, and shows its name or number.
            return type.ToString();
        }
    }
}
