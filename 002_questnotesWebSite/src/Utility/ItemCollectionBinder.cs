/*
 * Fills item controls with fixed lists of enum values and pairs them with DataTemplates looked up
 * by key in the application resources. The Bind methods replace ItemsSource; the Add methods
 * insert directly into an ItemCollection. AddStatus builds one of four status lists chosen by
 * StatusGetType. The order of each list is its display order.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows;
using questnotesWebSite.ServiceReference1;
using QuestNotesCommon.Enums;

namespace questnotesWebSite.Utility
{
    public static class ItemCollectionBinder
    {
        /// <summary>
        /// 必要なデータの取得状況
        /// </summary>
        public enum StatusGetType { Default, Trigger, Targeet, StatusChange }

        /// <summary>
        /// Items for T come from EnumUtility and use the labeledEnumTemplate resource. If that
        /// resource is not a DataTemplate, the cast yields null and the item template is cleared.
        /// </summary>
        public static void BindWithLabeledEenumConverter<T>(this ItemsControl items)
        {
            var enumNamesArray = EnumUtility.GetNamesAsEnum<T>();
            items.ItemsSource = enumNamesArray;
            var template = App.Current.Resources["labeledEnumTemplate"];
            items.ItemTemplate = template as DataTemplate;
        }
        /// <summary>
        /// Applies only the template and leaves the items to the caller.
        /// </summary>
        public static void SetLabeledEenumConverteDataTemplate(this ItemsControl items)
        {
            var template = App.Current.Resources["labeledEnumTemplate"];
            items.ItemTemplate = template as DataTemplate;
        }
        /// <summary>
        /// Replaces any existing ItemsSource with these four reaction types.
        /// </summary>
        public static void BindReactionType(ItemsControl items)
        {
            var list = new List<ReactionType>();
            list.Add(ReactionType.Block);
            list.Add(ReactionType.Dodge);
            list.Add(ReactionType.Resist);
            list.Add(ReactionType.Skill);

            items.ItemsSource = list;
            var template = App.Current.Resources["ReactionTypeTemplate"];
            items.ItemTemplate = template as DataTemplate;
        }
        /// <summary>
        /// None is listed last, after the six concrete action types.
        /// </summary>
        public static void BindActionType(ItemsControl items)
        {
            var list = new List<ActionType>();
            list.Add(ActionType.Attack);
            list.Add(ActionType.Move);
            list.Add(ActionType.Skill);
            list.Add(ActionType.Item);
            list.Add(ActionType.Wait);
            list.Add(ActionType.Action);
            list.Add(ActionType.None);

            items.ItemsSource = list;
            var template = App.Current.Resources["ActionTypeTemplate"];
            items.ItemTemplate = template as DataTemplate;
        }
        public static void BindThreshold(ItemsControl items)
        {
            // Enums here resolves to the site's own Enums namespace, not QuestNotesCommon.Enums.
            var list = new List<Enums.ComparisonOperator>();
            list.Add(Enums.ComparisonOperator.Equal);
            list.Add(Enums.ComparisonOperator.NotEqual);
            list.Add(Enums.ComparisonOperator.LessOrEqual);
            list.Add(Enums.ComparisonOperator.Less);
            list.Add(Enums.ComparisonOperator.GreaterOrEqual);
            list.Add(Enums.ComparisonOperator.Greater);
            items.ItemsSource = list;
            var template = App.Current.Resources["thresholdTemplate"];
            items.ItemTemplate = template as DataTemplate;
        }
        
        /// <summary>
        /// Appends without clearing, so a second call duplicates every entry. The control must not
        /// have an ItemsSource, because Items cannot be modified while one is in use.
        /// </summary>
        public static void AddEffectType(ItemCollection items)
        {
            items.Add(Enums.ClientEffectType.None);
            items.Add(Enums.ClientEffectType.ClearCondition);
            items.Add(Enums.ClientEffectType.Damage);
            items.Add(Enums.ClientEffectType.DamageSP);
            items.Add(Enums.ClientEffectType.GetCondition);
            items.Add(Enums.ClientEffectType.Move);
            items.Add(Enums.ClientEffectType.Recover);
            items.Add(Enums.ClientEffectType.RecoverSP);
        }

        public static void AddStatus(ItemCollection items, StatusGetType statusGetType = StatusGetType.Default)
        {
            // Clearing first makes repeated calls replace the list instead of growing it.
            items.Clear();

            switch (statusGetType)
            {
                case StatusGetType.Trigger:
                    items.Add(Statuses.EffectiveDamage);
                    items.Add(Statuses.EffectiveRecover);
                    items.Add(Statuses.EffectiveCondition);
                    // Trigger returns here and gets only its three effective values, with no
                    // common statuses.
                    return;
                case StatusGetType.Targeet:
                    items.Add(Statuses.EffectiveDamage);
                    items.Add(Statuses.EffectiveRecover);
                    items.Add(Statuses.EffectiveMoving);
                    break;
                // Handles both Default and StatusChange, so both lists begin with None.
                default:
                    items.Add(Statuses.None);
                    break;
            }
            // These 16 statuses are shared by every type except Trigger; for example, Targeet
            // gives 3 + 16 = 19 entries.
            items.Add(Statuses.Level);
            items.Add(Statuses.Exp);
            items.Add(Statuses.UniqueExp);
            items.Add(Statuses.NextExp);
            items.Add(Statuses.Money);
            items.Add(Statuses.CurrentHP);
            items.Add(Statuses.HP);
            items.Add(Statuses.CurrentSP);
            items.Add(Statuses.SP);
            items.Add(Statuses.Crt);

            items.Add(Statuses.Atk);
            items.Add(Statuses.Def);
            items.Add(Statuses.Matk);
            items.Add(Statuses.Mdef);
            items.Add(Statuses.Agility);
            items.Add(Statuses.Luk);
           
            // StatusChange adds 23 level, base and plural values to the None entry and the 16
            // common ones, giving 40 entries.
            if (statusGetType == StatusGetType.StatusChange)
            {
                items.Add(Statuses.NextLevel);
                items.Add(Statuses.NextTotalExp);
                items.Add(Statuses.BaseOP);
                items.Add(Statuses.PluralOP);
                items.Add(Statuses.PluralAddE);
                items.Add(Statuses.BaseAtk);
                items.Add(Statuses.BaseDef);
                items.Add(Statuses.BaseMat);
                items.Add(Statuses.BaseMdf);
                items.Add(Statuses.BaseAgi);
                items.Add(Statuses.BaseLuk);
                items.Add(Statuses.PluralAtk);
                items.Add(Statuses.PluralDef);
                items.Add(Statuses.PluralMat);
                items.Add(Statuses.PluralMdf);
                items.Add(Statuses.PluralAgi);
                items.Add(Statuses.PluralLuk);
                items.Add(Statuses.BaseAtkE);
                items.Add(Statuses.BaseDefE);
                items.Add(Statuses.BaseMatE);
                items.Add(Statuses.BaseMdfE);
                items.Add(Statuses.BaseAgiE);
                items.Add(Statuses.BaseLukE);
            }
        }
    }
}
