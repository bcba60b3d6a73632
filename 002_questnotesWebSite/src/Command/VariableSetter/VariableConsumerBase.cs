/*
 * Provides the base for consumers that produce a variable's value from a setter object handed in
 * through SetData, and a consumer that returns a random integer. RandomVariableConsumer expands
 * special text in the setter's Max, parses it, and draws from the shared UserDataManager.Random;
 * GetValueAsync runs the same work on a task.
 */
using System;
using System.Threading.Tasks;
using QuestNotesCommon.Interface;
using QuestNotesCommon.Variable;
using questnotesWebSite.Data;
using questnotesWebSite.Manager;
using QuestNotesCommon.Attribute;
using questnotesWebSite.Utility;

namespace questnotesWebSite.Command.VariableSetter
{
    /// <summary>
    /// 各種シートの変数挿入コマンド
    /// </summary>
    public abstract class VariableConsumerBase :IVariableConsumer
    {
        #region IVariableConsumer メンバ


        /// <summary>
        /// 値を取得する
        /// </summary>
        public abstract Task<string> GetValueAsync(EventInvoker eventInvoker);

        #region IConsumer メンバ

        public abstract void SetData(object data);

        #endregion

        public abstract string GetValue(EventInvoker eventInvoker);
        #endregion
    }

    public abstract class VariableConsumerBase<T> : VariableConsumerBase where T : class,  IVariableGetter
    {
        public T Variable
        {
            get;
            set;
        }

        /// <summary>
        /// Uses as, so data that is not a T, or null, leaves Variable null.
        /// </summary>
        public override void SetData(object data)
        {
            this.Variable = data as T;
        }
    }

    /// <summary>
    /// ランダムな値を取得する
    /// </summary>
    [ConsumerType(typeof(RandomVariableSetter))]
    public class RandomVariableConsumer : VariableConsumerBase<RandomVariableSetter>
    {

        public RandomVariableConsumer()
        {
            // A default setter until SetData hands in the real one.
            this.Variable = new RandomVariableSetter();
            this.Variable.Max = "10";
        }

        public override string GetValue(EventInvoker eventInvoker)
        {
            var random = UserDataManager.Random;
            int max = 0;

            // 特殊文字処理
            var replacedText = TextUtility.ReplaceAllSpecialText(this.Variable.Max, eventInvoker);

            // A failed parse leaves max at 0, and Random.Next(0) returns 0; a negative number
            // makes Next throw ArgumentOutOfRangeException.
            int.TryParse(replacedText, out max);

            // Next excludes max, so with Max "10" the result is 0 to 9.
            return random.Next(max).ToString();
        }

        /// <summary>
        /// 値を取得する
        /// </summary>
        public override Task<string> GetValueAsync(EventInvoker eventInvoker)
        {
            // Runs GetValue on the default task scheduler, so eventInvoker and Variable are read
            // off the calling thread.
            return Task.Factory.StartNew(() => this.GetValue(eventInvoker));
        }



    }
}
