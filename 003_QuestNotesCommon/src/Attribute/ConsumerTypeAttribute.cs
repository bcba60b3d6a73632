/*
 * Attribute that names, through ConsumerType, the entity type a class consumes;
 * ConsumerUtility.InitializeDictionary files each marked class under that type.
 */
using System;

namespace QuestNotesCommon.Attribute
{
    public class ConsumerTypeAttribute : System.Attribute
    {
        /// <summary>
        /// 処理されるタイプ
        /// </summary>
        public Type ConsumerType { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="type"></param>
        public ConsumerTypeAttribute(Type type)
        {
            ConsumerType = type;
        }
    }
}
