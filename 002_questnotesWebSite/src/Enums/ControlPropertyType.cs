using QuestNotesCommon.Attribute;

namespace questnotesWebSite.Enums
{
    /// <summary>
    /// コントロール内のプロパティ
    /// </summary>
    public enum ControlPropertyType
    {
        /// <summary>
        /// X座標
        /// </summary>
        [LabeledEnum("X座標"), DescriptionAttribute("対象を上下に移動させます。")]
        LocationX,

        /// <summary>
        /// Y座標
        /// </summary>
        [LabeledEnum("Y座標"), DescriptionAttribute("対象を左右に移動させます。")]
        LocationY,

        /// <summary>
        /// 横幅
        /// </summary>
        [LabeledEnum("横"), DescriptionAttribute("対象を横のサイズを変更します。")]
        Width,

        /// <summary>
        /// 高さ
        /// </summary>
        [LabeledEnum("縦"), DescriptionAttribute("対象を縦のサイズを変更します。")]
        Height,

        /// <summary>
        /// 透明度
        /// </summary>
        [LabeledEnum("透明"), DescriptionAttribute("透明度を変更します。0（透明）～1（不透明）の数値を小数点まで含め使用できます。")]
        Opacity,
    }
}
