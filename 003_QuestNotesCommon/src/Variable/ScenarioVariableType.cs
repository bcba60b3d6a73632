/*
 * Lists properties of a referenced scenario that a script can copy into a variable. Each member is
 * labeled and described through attributes, and values follow declaration order.
 */
using QuestNotesCommon.Attribute;

namespace QuestNotesCommon.Variable
{
    /// <summary>
    /// シナリオで利用可能な変数
    /// </summary>
    public enum ScenarioVariableType
    {
        #region Fields (4)
        [LabeledEnum("シナリオ名")]
        [Description("参照されたシナリオの名前を代入します。")]
        Name, 
        /// <summary>
        /// Master gives the user ID of the scenario's master, not a display name.
        /// </summary>
        [LabeledEnum("マスターID")]
        [Description("参照されたシナリオのマスターのユーザーIDを代入します")]
        Master,
        [LabeledEnum("ステイト")]
        [Description("参照されたシナリオがクリア済みかを代入します。")]
        State,
        [LabeledEnum("アクセス数")]
        [Description("参照されたシナリオのアクセス数を代入します")]
        Count, 

        #endregion Fields
    }
}
