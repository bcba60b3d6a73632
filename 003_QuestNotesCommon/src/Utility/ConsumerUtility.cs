/*
 * Maps entity types to the classes marked as their consumers, and builds consumers from that
 * shared static map. InitializeDictionary must run first; it files each marked class of one
 * assembly under its attribute's ConsumerType. GetConsumer then creates the first matching class
 * through its parameterless constructor and hands it the entity through SetData.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

using QuestNotesCommon.Attribute;
using QuestNotesCommon.Interface;

namespace QuestNotesCommon.Utility
{
    /// <summary>
    /// Consumerに関するUtilityクラス
    /// </summary>
    public static class ConsumerUtility
    {
        /// <summary>
        /// タイプと実装コンシューマーごとのタイプの一覧
        /// </summary>
        private static Dictionary<Type, List<Type>> consumerTypeDictionary = new Dictionary<Type, List<Type>>();

        /// <summary>
        /// コンシューマーを取得する
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <typeparam name="TValue"></typeparam>
        /// <param name="entity"></param>
        /// <returns></returns>
        public static T GetConsumer<T, TValue>(TValue entity) where T : class, IConsumer where TValue : IEntity
        {
            if (entity != null)
            {
                // Lookup is by exact runtime type, so an entity whose class only derives from a
                // registered type is not found and gets null.
                if (consumerTypeDictionary.ContainsKey(entity.GetType()))
                {
                    var typeList = consumerTypeDictionary[entity.GetType()];
                    // IsSubclassOf sees only class inheritance, so T must be a base class of the
                    // consumer, not just an interface on it. With several matches, the first in
                    // scan order wins.
                    var type = typeList.Where(p => p.IsSubclassOf(typeof(T))).FirstOrDefault();

                    var consumer = Activator.CreateInstance(type) as T;

                    consumer.SetData(entity);

                    return consumer;
                }
            }
            return null;
        }
        /// <summary>
        /// アセンブリのデータからコンシューマーの一覧を作成する。
        /// </summary>
        /// <param name="assembly"></param>
        public static void InitializeDictionary(Assembly assembly)
        {
            // Clearing makes each call a full rebuild from this assembly alone; entries from an
            // assembly scanned earlier are dropped.
            consumerTypeDictionary.Clear();
            foreach (var type in assembly.GetTypes())
            {
                // Passing false skips inherited attributes, so a subclass of a marked class is not
                // filed unless it carries the attribute itself.
                var attributes = type.GetCustomAttributes(typeof(ConsumerTypeAttribute), false);
                foreach (ConsumerTypeAttribute attr in attributes)
                {
                    if (consumerTypeDictionary.ContainsKey(attr.ConsumerType))
                    {
                        consumerTypeDictionary[attr.ConsumerType].Add(type);
                    }
                    else
                    {
                        consumerTypeDictionary.Add(attr.ConsumerType, new List<Type>() { type });
                    }
                }
            }
        }
    }
}
