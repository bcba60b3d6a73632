using System;

namespace QuestNotesCommon.Attribute
{
    /// <summary>
    /// LabeledEnumAttribute の拡張メソッド
    /// </summary>
    public static class LabeledEnumExtend
    {
        /// <summary>
        /// 列挙値のラベルを取得する。
        /// </summary>
        public static string GetLabel(this Enum value)
        {
            return LabeledEnumAttribute.GetLabel(value);
        }
    }
}
