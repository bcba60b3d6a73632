/*
 * Setter that assigns a game-wide value, picked only by EnvironmentVariableType, to a variable.
 * Unlike the other setters it holds no ID or argument, and VariableName is the fixed key
 * "environment".
 */
using System;

using QuestNotesCommon.Attribute;

namespace QuestNotesCommon.Variable
{
    [Description( "ゲーム内の情報を変数に代入します。" )]
    [Header("環境変数")]
    public class EnvironmentVariableSetter : VariableSetterBase
    {
        #region 変数
        private EnvironmentVariableType type;
        #endregion

        #region プロパティ
        /// <summary>
        /// 値の種類
        /// </summary>
        [Header("タイプ")]
        [Description( "代入するプロパティの種類を指定します。" )]
        public EnvironmentVariableType Type
        {
            get { return this.type; }
            set { this.type = value; }
        }
        /// <summary>
        /// 変数名
        /// </summary>
        override public string VariableName
        {
            get { return "environment"; }
        }
        #endregion

        #region 初期化処理
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public EnvironmentVariableSetter()
        {
            // This parameterless overload, which new EnvironmentVariableSetter() binds to, starts
            // Type at BoardId.
            this.Type = EnvironmentVariableType.BoardId;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="type"></param>
        public EnvironmentVariableSetter( string type = null, string argument = null )
        {
            // Parsing ignores case, so "boardid" gives BoardId; an unknown or null name throws.
            this.Type = (EnvironmentVariableType)Enum.Parse( typeof( EnvironmentVariableType ), type, true );
        }
        #endregion

        #region 表示

        /// <summary>
        /// 文字列化
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Name "env" with BoardId prints "env タイプ：BoardId".
            return String.Format( "{1} タイプ：{0}", this.Type, this.Name );
        }
        #endregion
    }
}
