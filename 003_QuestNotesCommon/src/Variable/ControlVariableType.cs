/*
 * Lists the control properties a script can read, each labeled and described through attributes.
 * List puts every control's ID into an array. Every other member reads one property of a single
 * control chosen by ID.
 */
using System.Collections.Generic;
using QuestNotesCommon.Attribute;

namespace QuestNotesCommon.Variable
{
    /// <summary>
    /// コントロールで利用可能な変数
    /// </summary>
    public enum ControlVariableType
    {
        #region Enums (7)
        [LabeledEnum("リスト")]
        [Description("存在する全てのコントロールのIDを配列変数に格納します。")]
        List,
        [LabeledEnum("横幅")]
        [Description("IDで指定したコントロールの横幅を取得します。")]
        Width,
        [LabeledEnum("縦幅")]
        [Description("IDで指定したコントロールの縦幅を取得します。")]
        Height,
        [LabeledEnum("X座標")]
        [Description("IDで指定したコントロールのX座標を取得します。")]
        LocationX,
        [LabeledEnum("Y座標")]
        [Description("IDで指定したコントロールのY座標を取得します。")]
        LocationY,
        /// <summary>
        /// ClickEventId and EnterEventId return the IDs of the events bound to the control, not the
        /// events themselves.
        /// </summary>
        [LabeledEnum("クリックイベントID")]
        [Description("IDで指定したコントロールのクリックイベントのIDを取得します。")]
        ClickEventId,
        [LabeledEnum("エンターイベントID")]
        [Description("IDで指定したコントロールのエンターイベントのIDを取得します。")]
        EnterEventId
        #endregion
    }
}
