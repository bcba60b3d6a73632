/*
 * Describes a random-number source for a variable, holding its upper bound as text in Max, which
 * defaults to "10".
 */
using QuestNotesCommon.Attribute;
using System;

namespace QuestNotesCommon.Variable
{
    /// <summary>
    /// ランダムの値を変数として扱うクラス。
    /// </summary>
    [Description("ランダムに獲得した数値を変数に代入します。")]
    [Header("乱数")]
    public class RandomVariableSetter : VariableSetterBase
    {
        public RandomVariableSetter()
        {
            this.Max = "10";
        }

        /// <summary>
        /// 引数で最大値を指定して生成します。
        /// </summary>
        /// <param name="type"></param>
        /// <param name="argument">最大値</param>
        public RandomVariableSetter(string type = null, string argument = null)
            : this()
        {
            // The type argument is ignored; argument overwrites the default Max, even when it is
            // null.
            this.Max = argument;
        }

        /// <summary>
        /// Kept as a string but tagged Number, so GetType on this property returns
        /// CommandControlMemberType.Number.
        /// </summary>
        [Header("最大値")]
        [CommandControlMember(CommandControlMemberType.Number)]
        [Description("乱数で生成される最大の値を指定します。")]
        public string Max { get; set; }

        public override string ToString()
        {
            return string.Format("{1} 最大値：{0}", Max, Name);
        }

        public override string VariableName
        {
            get { return "random"; }
        }
    }
}
