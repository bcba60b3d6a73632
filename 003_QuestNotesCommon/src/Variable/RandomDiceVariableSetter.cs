/*
 * Setter that assigns the total of a dice roll to a variable. DiceCount is kept as a string and
 * marked Number, whose label allows a number or a variable, and VariableName is "randomDice".
 */
using System;

using QuestNotesCommon.Attribute;

namespace QuestNotesCommon.Variable
{
    [Description( "ダイスを振った合計値を変数に代入します。" )]
    [Header("乱数ダイス")]
    public class RandomDiceVariableSetter : VariableSetterBase
    {
        /// <summary>
        /// ダイス数
        /// </summary>
        string diceCount;
        /// <summary>
        /// ダイス数
        /// </summary>
        [CommandControlMember( CommandControlMemberType.Number )]
        [Header("ダイス数")]
        [Description( "ダイスの数を設定します。" )]
        public string DiceCount
        {
            get { return this.diceCount; }
            set { this.diceCount = value; }
        }

        /// <summary>
        /// 変数名
        /// </summary>
        override public string VariableName
        {
            get { return "randomDice"; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RandomDiceVariableSetter()
        {
            // new RandomDiceVariableSetter() binds here, so a fresh setter starts with a count of
            // "1".
            this.DiceCount = "1";
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RandomDiceVariableSetter( string type = null, string argument = null )
        {
            // The count is stored as given, without parsing; a missing argument leaves it null.
            this.DiceCount = argument;
        }

        /// <summary>
        /// 文字列化
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // A count of "2" with Name "roll" prints "roll 2d6"; the d6 is fixed text.
            return String.Format( "{1} {0}d6", this.DiceCount, this.Name );
        }
    }
}
