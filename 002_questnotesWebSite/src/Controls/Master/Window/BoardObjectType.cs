using System;
using QuestNotesCommon.Attribute;

namespace questnotesWebSite.Controls.Master.Window
{
    /// <summary>
    /// オブジェクト作成ウィンドウで作成するオブジェクトのタイプ
    /// </summary>
    public enum BoardObjectType
    {
        /// <summary>
        /// チップレイヤー用オブジェクト
        /// </summary>
        [LabeledEnumAttribute("チップ"), DescriptionAttribute("チップオブジェクトを作成します。")]
        Tip,

        /// <summary>
        /// 通常のオブジェクト
        /// </summary>
        [LabeledEnumAttribute("オブジェクト"), DescriptionAttribute("オブジェクトを作成します。")]
        Object,
    }
}
