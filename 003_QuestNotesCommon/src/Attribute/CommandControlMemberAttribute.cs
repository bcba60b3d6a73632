/*
 * Tags properties with a CommandControlMemberType for command editing and reads that tag back by
 * property name. The static GetType resolves the name against the object's runtime type and
 * returns the Type of the first matching attribute, with None as the fallback.
 */
using System;
using System.Linq;

namespace QuestNotesCommon.Attribute
{
    /// <summary>
    ///　コマンド編集で使用されるプロパティの種類を指定する属性
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = false)]
    public class CommandControlMemberAttribute : System.Attribute
    {
        /// <summary>
        /// 編集画面の場合こちらから
        /// </summary>
        public CommandControlMemberType Type { get; set; }
        public CommandControlMemberAttribute(CommandControlMemberType type)
        {
            this.Type = type;
        }

        /// <summary>
        /// オブジェクトのプロパティに付けられた種類を取得します。
        /// </summary>
        /// <param name="value"></param>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        public static CommandControlMemberType GetType(object value, string propertyName)
        {
            if (value != null)
            {
                // This calls Object.GetType on the instance. The static two-argument GetType of
                // this class is a separate overload.
                var type = value.GetType();
                var propertyInfo = type.GetProperty(propertyName);
                if (propertyInfo != null)
                {
                    var attrs = propertyInfo.GetCustomAttributes(typeof(CommandControlMemberAttribute), true) as CommandControlMemberAttribute[];
                    if (attrs != null && attrs.Count() > 0)
                    {
                        return attrs[0].Type;
                    }
                }
            }
            // A null object, an unknown property name and an untagged property all end here, so a
            // result of None cannot tell these cases apart.
            return CommandControlMemberType.None;
        }
    }
}
