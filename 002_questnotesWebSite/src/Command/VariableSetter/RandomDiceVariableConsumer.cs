/*
 * Produces a random dice result as text for a variable. The configured dice count is expanded for
 * special text, parsed, and passed to DiceUtility.Roll along with 6. GetValueAsync runs the same
 * work as a task.
 */
using System.Threading.Tasks;
using System.Windows.Controls;
using QuestNotesCommon.Attribute;
using QuestNotesCommon.Variable;
using questnotesWebSite.Data;
using questnotesWebSite.Utility;

namespace questnotesWebSite.Command.VariableSetter
{
    /// <summary>
    /// ランダムのダイスデータ：変数処理
    /// </summary>
    [ConsumerType(typeof(RandomDiceVariableSetter))]
    public class RandomDiceVariableConsumer : VariableConsumerBase<RandomDiceVariableSetter>
    {
        /// <summary>
        /// <see cref="RandomDiceVariableConsumer"/> クラスの新しいインスタンスを初期化します。
        /// </summary>
        public RandomDiceVariableConsumer()
        {
            this.Variable = new RandomDiceVariableSetter();
            // The default count is "1", so a fresh variable passes 1 to Roll.
            this.Variable.DiceCount = "1";
        }
        
        #region GetValue - 値を取得します
        /// <summary>
        /// 値を取得します。
        /// </summary>
        /// <param name="eventInvoker">状態を保築するイベント起動情報</param>
        /// <returns>出現したもの</returns>
        public override string GetValue(EventInvoker eventInvoker)
        {
            int diceCount = 0;
            string stringDiceCount = TextUtility.ReplaceAllSpecialText(this.Variable.DiceCount, eventInvoker, 0);
            // Text that is not an integer leaves diceCount at 0: "abc" gives 0, while "3" gives 3.
            // The return value of TryParse is not checked.
            int.TryParse(stringDiceCount, out diceCount);
            return DiceUtility.Roll(6, diceCount).ToString();
        }
        #endregion

        #region GetValueAsync
        /// <summary>
        /// 値を取得します。
        /// </summary>
        /// <param name="eventInvoker">状態を保築するイベント起動情報</param>
        /// <returns>出現したもの</returns>
        public override Task<string> GetValueAsync(EventInvoker eventInvoker)
        {
            // GetValue is wrapped in a new task, so callers can await the same result without
            // blocking.
            return Task.Factory.StartNew(() => this.GetValue(eventInvoker));
        }
        #endregion
    }
}
