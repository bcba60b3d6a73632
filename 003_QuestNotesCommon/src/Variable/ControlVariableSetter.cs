/*
 * Setter that assigns a property of a control, picked by ControlVariableType, to a variable. Value
 * holds the control's ID, and VariableName is the fixed key "control".
 */
using System;

using QuestNotesCommon.Attribute;

namespace QuestNotesCommon.Variable
{
    [Description( "コントロールのプロパティを変数に代入します。" )]
    [Header("コントロール")]
    public class ControlVariableSetter : VariableSetterBase
    {
        #region 変数
        private ControlVariableType type;
        private string value;
        #endregion

        #region プロパティ
        /// <summary>
        /// 値の種類
        /// </summary>
        [Header("タイプ")]
        [Description( "代入するプロパティの種類を指定します。" )]
        public ControlVariableType Type
        {
            get { return this.type; }
            set { this.type = value; }
        }
        /// <summary>
        /// 値
        /// </summary>
        [Header( "コントロールID" )]
        [Description( "参照するコントロールのIDを指定します。" )]
        public string Value
        {
            get { return this.value; }
            set { this.value = value; }
        }
        /// <summary>
        /// 変数名
        /// </summary>
        override public string VariableName
        {
            get { return "control"; }
        }
        #endregion

        #region 初期化処理
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ControlVariableSetter()
        {
            // new ControlVariableSetter() binds to this overload, not the all-optional one, so
            // Type starts at List and Value stays null.
            this.Type = ControlVariableType.List;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="type">値の種類</param>
        /// <param name="argument">コントロールID</param>
        public ControlVariableSetter( string type = null, string argument = null )
        {
            // Parsing ignores case, so "list" gives List. An unknown or null name throws before
            // Value is set, so no half-built setter is returned.
            this.Type = (ControlVariableType)Enum.Parse( typeof( ControlVariableType ), type, true );
            this.Value = argument;
        }
        #endregion

        #region 表示処理

        /// <summary>
        /// 文字列化
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Only Name and Type appear, e.g. "ctl タイプ：List"; the control ID in Value is not
            // printed.
            return String.Format( "{1} タイプ：{0}", this.Type, this.Name );
        }
        #endregion
    }
}
