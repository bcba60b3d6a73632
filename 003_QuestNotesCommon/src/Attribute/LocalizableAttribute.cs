/*
 * Provides a shared text field for attributes that label classes, properties and enum fields, plus
 * static GetText helpers that find an attribute of a given subclass and return its text. The
 * object overloads send enum values to a field lookup and everything else to the type lookup. The
 * type overloads read the class attribute when no property name is given, or walk a dot-separated
 * property path otherwise. HeaderAttribute, DescriptionAttribute and LabeledEnumAttribute differ
 * only in where they may be applied, and each stores its constructor argument in text.
 */
using System;
using System.Linq;
using System.Reflection;

namespace QuestNotesCommon.Attribute
{
    /// <summary>
    /// ダイアログでUI表示をコントロールするために使用される属性。
    /// ローカライズ機能を持たせる場合はここを修正
    /// </summary>
    public class LocalizableAttribute : System.Attribute
    {
        /// <summary>
        /// Each subclass constructor fills this in, and GetText and GetLabel return it unchanged;
        /// the base class never sets it.
        /// </summary>
        protected string text;

        /// <summary>
        /// クラスの属性取得
        /// </summary>
        /// <typeparam name="T">LocalizableAttribute継承クラス</typeparam>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string GetText<T>(Type value) where T : LocalizableAttribute
        {
            return GetText<T>(value, null);
        }

        /// <summary>
        /// ドットを利用したネスト対応のプロパティの属性取得
        /// </summary>
        /// <remarks>スレッドセーフではありません。</remarks>
        /// <typeparam name="T">LocalizableAttribute継承クラス</typeparam>
        /// <param name="value"></param>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        public static string GetText<T>(Type value, string propertyName) where T : LocalizableAttribute
        {
            // クラスの場合
            if (string.IsNullOrEmpty(propertyName) == true)
            {
                // Searches only the class itself (inherit is false), so a derived class without
                // its own attribute yields null even if its base class has one.
                var attrs = value.GetCustomAttributes(typeof(T), false) as T[];
                if (attrs.Count() > 0)
                {
                    return attrs[0].text;
                }
                else
                    return null;
            }
            else
            {
                // プロパティの検索
                // dotを含む場合はネスト処理
                var propertyKeys = propertyName.Split('.');
                // Each segment is looked up on the type reached so far: for "Stats.Hp", Hp is
                // searched on the type of the Stats property. A segment that is not found leaves
                // the current type unchanged, so the next segment is searched on the same type.
                PropertyInfo propertyInfo = null;
                Type tempType = value;
                foreach (var propertyKey in propertyKeys)
                {
                    propertyInfo = tempType.GetProperty(propertyKey);
                    if (propertyInfo != null)
                    {
                        tempType = propertyInfo.PropertyType;
                    }
                }
                // Only the attribute of the last segment counts. If that last lookup failed,
                // propertyInfo is null and the result is null.
                if (propertyInfo != null)
                {
                    var attrs = propertyInfo.GetCustomAttributes(typeof(T), false) as T[];
                    if (attrs.Count() > 0)
                    {
                        return attrs[0].text;
                    }
                }
                return null;
            }
        }
      
        /// <summary>
        /// ドットを利用したネスト対応のプロパティの属性取得
        /// </summary>
        /// <remarks>スレッドセーフではありません。</remarks>
        /// <typeparam name="T">LocalizableAttribute継承クラス</typeparam>
        /// <param name="value"></param>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        public static string GetText<T>(object value, string propertyName) where T : LocalizableAttribute
        {
            // value must not be null, since GetType is called on it directly.
            var type = value.GetType();
            return GetText<T>(type, propertyName);
        }


        /// <summary>
        /// 属性取得
        /// </summary>
        /// <remarks>スレッドセーフではありません。</remarks>
        /// <typeparam name="T">LocalizableAttribute継承クラス</typeparam>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string GetText<T>(object value) where T : LocalizableAttribute
        {
            // An enum value reads the attribute from its matching enum field and falls back to the
            // value's ToString text when that field has no attribute. Any other object returns
            // null when its class lacks one.
            if (value is Enum)
            {
                var type = value.GetType();
                var name = Enum.GetName(type, value);
                var attrs = type.GetField(name).GetCustomAttributes(typeof(T), false) as T[];
                if (attrs.Count() > 0)
                {
                    return attrs[0].text;
                }
                else
                    return value.ToString();
            }
            else
            {
                var type = value.GetType();
                return GetText<T>(type);
            }
        }
    }

    /// <summary>
    /// 列挙型のエントリに属性をつける属性。
    /// ダイアログのリストに表示するなどの際に使用する
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false, Inherited = false)]
    public class LabeledEnumAttribute : LocalizableAttribute
    {
        public LabeledEnumAttribute(string label)
        {
            this.text = label;
        }

        /// <summary>
        /// Uses the same field lookup as the enum branch of GetText, fixed to LabeledEnumAttribute;
        /// an unlabelled member returns its ToString name.
        /// </summary>
        public static string GetLabel(Enum value)
        {
            var type = value.GetType();
            var name = Enum.GetName(type, value);
            var attrs = type.GetField(name).GetCustomAttributes(typeof(LabeledEnumAttribute), false) as LabeledEnumAttribute[];
            if (attrs.Count() != 0)
                return attrs[0].text;
            return value.ToString();
        }
    }

    /// <summary>
    /// クラスやプロパティにダイアログカラムの見出しを付ける属性
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property, AllowMultiple = false, Inherited = false)]
    public class HeaderAttribute : LocalizableAttribute
    {
        public HeaderAttribute(string text)
        {
            this.text = text;
        }
    }

    /// <summary>
    /// クラスやプロパティにダイアログカラムの説明を付ける属性
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = false)]
    public class DescriptionAttribute : LocalizableAttribute
    {
        public DescriptionAttribute(string text)
        {
            this.text = text;
        }
    }
}
