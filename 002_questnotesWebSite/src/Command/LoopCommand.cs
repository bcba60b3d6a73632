/*
 * Runs a loop around an event in one of three modes: While repeats while a variable comparison
 * holds, Foreach walks the items of a collection variable, and For counts from zero to just below
 * a parsed number. Invoke queues Run on the dispatcher and returns the base task. Each notified
 * Run either requests the body event with EventId, or requests an event with no id once the loop
 * is over. IteratorIndex keeps the pass count between runs and is reset to 0 when a Foreach or For
 * loop ends. A request goes either straight to InvokeEvent or to the service, with any argument
 * appended after ArgumentText for CallNext to split.
 */
using System.Threading.Tasks;
using QuestNotesCommon.Attribute;
using questnotesWebSite.Manager;

namespace questnotesWebSite.Command
{
    /// <summary>
    /// 繰り返し処理のコマンド
    /// </summary>
    [DescriptionAttribute("繰り返し処理を行います。")]
    [HeaderAttribute("繰り返し処理")]
    [questnotesWebSite.Attribute.EditableControl(typeof(questnotesWebSite.Controls.CommandControl.LoopCommandControl))]
    public class LoopCommand:ParentCommandBase
    {
        /// <summary>
        /// Separator between the event id and its argument in strings sent to the service; CallNext
        /// splits at its first occurrence.
        /// </summary>
        public const string ArgumentText = "?arg=";

        LoopType type;
        /// <summary>
        /// 繰り返し処理の種類
        /// </summary>
        [DescriptionAttribute("繰り返し処理の種類をを選択します。")]
        [HeaderAttribute("タイプ")]
        public LoopType Type
        {
            get { return type; }
            set { type = value; }
        }

        string variableId;
        /// <summary>
        /// 繰り返し回数を格納する変数のID
        /// </summary>
        [DescriptionAttribute("繰り返し処理に利用する変数のIDを指定します。")]
        [CommandControlMember(CommandControlMemberType.DecimalField)]
        [HeaderAttribute("変数ID")]
        public string VariableId
        {
            get { return variableId; }
            set { variableId = value; }
        }

        questnotesWebSite.Enums.ComparisonOperator comparisonOperator;
        /// <summary>
        /// 比較演算子
        /// </summary>
        [DescriptionAttribute("[変数IDで指定した変数]と[値]が[条件]を満たす限り繰り返されます。")]
        [HeaderAttribute("条件")]
        public questnotesWebSite.Enums.ComparisonOperator ComparisonOperator
        {
            get { return comparisonOperator; }
            set { comparisonOperator = value; }
        }

        string value;
        /// <summary>
        /// 比較に使用する値
        /// </summary>
        [DescriptionAttribute("繰り返し処理に利用する値を指定します。")]
        [HeaderAttribute("値")]
        [CommandControlMember(CommandControlMemberType.TextField)]
        public string Value
        {
            get { return value; }
            set { this.value = value; }
        }

        string eventId;
        /// <summary>
        /// 呼び出すイベントのID
        /// </summary>
        public string EventId
        {
            get { return eventId; }
            set { eventId = value; }
        }

        /// <summary>
        /// 1-based pass number for Foreach and For, raised in Run before each pass; 0 means no pass
        /// has run yet, and While ignores it.
        /// </summary>
        int iterationIndex;
        /// <summary>
        /// 現在繰り返されているかのインデックス
        /// </summary>
        public int IteratorIndex
        {
            get { return iterationIndex; }
            set { iterationIndex = value; }
        }

        /// <summary>
        /// コマンドの呼び出し方
        /// </summary>
        public override CommandInvokeType CommandInvokerType
        {
            get
            {
                return CommandInvokeType.None;
            }
        }

        public LoopCommand()
        {
            VariableId = "";
            Value = "";
            ComparisonOperator = Enums.ComparisonOperator.Equal;
            EventId = "";
            Type = LoopType.While;
            IteratorIndex = 0;
        }
        /// <summary>
        /// A non-empty id calls the body event, so the invoker's Index is stepped back by one
        /// first; an empty or null id, used when the loop ends, leaves Index alone.
        /// </summary>
        public override void InvokeEvent(string id, string argument = null)
        {
            if (string.IsNullOrEmpty(id) == false)
            {
                Invoker.Index--;
            }
            base.InvokeEvent(id, argument);
        }
        /// <summary>
        /// Reverses the join made in InvokeEventOrServiceNotice: "ev1?arg=2" gives id "ev1" and
        /// argument "2"; without the separator the whole value is the id.
        /// </summary>
        public override void CallNext(string value)
        {
            if (string.IsNullOrEmpty(value) == false && value.Contains(ArgumentText))
            {
                string arg = value.Remove(0, value.IndexOf(ArgumentText) + ArgumentText.Length);
                string event_id = value.Remove(value.IndexOf(ArgumentText));
                InvokeEvent(event_id, arg);

            }
            else
            {
                InvokeEvent(value);
            }
        }
        public override void InvokeEventOrServiceNotice(string id = null, string argument = null)
        {
            // && binds tighter than ||, so Board invokers always take the service path, and Party
            // invokers take it only while the using character has a party.
            if (Invoker.InvokerType == ServiceReference1.EventInvokerType.Party &&  UserDataManager.UsingCharacter.Party != null ||
                Invoker.InvokerType == ServiceReference1.EventInvokerType.Board)
            {
                if (string.IsNullOrEmpty(argument) == false)
                {
                    // The service call carries one id string, so the argument is appended after
                    // ArgumentText.
                    id += ArgumentText + argument;
                }
                Utility.AsyncUtility.InvokeByWorker(() =>
                {
                    UserDataManager.QuestNotesClient.CharacterInvokeEventGoNextAsync(
                    UserDataManager.UserToken,
                    Invoker.InvokerType,
                    Id,
                    id
                    );
                });
            }
            else
            {
                InvokeEvent(id, argument);
            }
        }
		public override Task<bool> Invoke(Data.EventInvoker eventInvoker)
		{
			base.Invoke(eventInvoker);
            // Run executes later on the dispatcher; this class never sets the returned task's
            // result itself.
            Utility.AsyncUtility.DispatcherBeginInvoke(Run, eventInvoker);
			return TaskSource.Task;
		}
        void Run(Data.EventInvoker eventInvoker )
        {
			// When the invoker needs no notice from this command, nothing runs and IteratorIndex
			// stays unchanged.
			if(eventInvoker.IsNeedNotify(this))
			{
	            if (Type == LoopType.While)
	            {
	                invokeWhile(eventInvoker);
	            }
	            else if (Type == LoopType.Foreach)
	            {
                    IteratorIndex++;
	                invokerForeach(eventInvoker);
	            }
	            else if(Type == LoopType.For)
	            {
                    IteratorIndex++;
	                invokerFor(eventInvoker);
	            }
			}
        }
        void invokerForeach(Data.EventInvoker eventInvoker)
        {
            var replaced = Utility.TextUtility.ReplaceAllSpecialText(VariableId, eventInvoker);
            var variables = Utility.VariableUtility.GetVariableCollectionData(replaced, eventInvoker);
            // Example: with 3 items, IteratorIndex values 1 to 3 pass items 0 to 2; the fourth run
            // finds 3 >= 4 false, resets and ends. An empty collection ends the loop on the first
            // run.
            if (variables.Count >= IteratorIndex)
            {
                string argument = variables[IteratorIndex - 1];
                InvokeEventOrServiceNotice(EventId, argument);
            }
            else
            {
                IteratorIndex = 0;
                InvokeEventOrServiceNotice();
            }
        }
        void invokerFor(Data.EventInvoker eventInvoker)
        {
            var replaced = Utility.TextUtility.ReplaceAllSpecialText(Value, eventInvoker);
            bool isConverted = true;
            double repeatCount;

            if (double.TryParse(replaced.ToString(), out repeatCount) == false)
            {
                isConverted = false;
            }

            // A Value that is not a number after replacement ends the loop at once.
            if (isConverted)
            {
                // Compares the 0-based pass with the count: Value "3" passes arguments 0, 1 and 2,
                // and on the fourth run 3 < 3 fails.
                bool isRepeat = Utility.MathUtility.IsSuitableComparison(IteratorIndex - 1, repeatCount, Enums.ComparisonOperator.Less);
                if (isRepeat)
                {
                    InvokeEventOrServiceNotice(EventId, (IteratorIndex -1).ToString());
                }
                else
                {
                    IteratorIndex = 0;
                    InvokeEventOrServiceNotice();
                }
            }
            else
            {
                IteratorIndex = 0;
                InvokeEventOrServiceNotice();
            }
        }
        void invokeWhile(Data.EventInvoker eventInvoker)
        {
            // Re-evaluated on every run; the body keeps being requested until the variable
            // comparison fails.
            bool isRepeat = Utility.VariableUtility.IsSuitableComparison(eventInvoker, VariableId, Value, ComparisonOperator);
            if (isRepeat)
            {
                InvokeEventOrServiceNotice(EventId);
            }
            else
            {
                InvokeEventOrServiceNotice();
            }
        }
		public override string ToString()
		{
			return string.Format("[{0}]　変数ID:{1}　条件:{2}　値:{3}", Name, VariableId, ComparisonOperator, Value);
		}
    }
}
