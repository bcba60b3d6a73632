/*
 * Marks a property with an attribute that carries no data, so only its presence on the property
 * can be checked.
 */
using System;

namespace QuestNotesCommon.Attribute
{
    /// <summary>
    /// リソースネームでDataBindができてしまう問題対策として使用される属性
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = false)]
    public class ResourceAttribute : System.Attribute
    {
        public ResourceAttribute()
        {
        }
    }
}
