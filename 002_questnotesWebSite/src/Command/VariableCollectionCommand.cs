/*
 * Runs one list-variable operation (add, insert, read, remove, clear, shuffle, count,
 * min/max/average, contains) on a string collection stored under a variable ID, as a scenario
 * command. Invoke queues Run on the dispatcher and hands back a task that completes later through
 * TaskSource. Run resolves the special text in the variable ID, index, value and target ID, then
 * dispatches to InvokeCollectionOperation. Read-type operations write their result into the target
 * variable. Run also stores the EventInvoker in the invoker field, which SetValue and
 * GetSavingValue then use. The collection is serialized whole when it is saved.
 */
using questnotesWebSite.Attribute;
using questnotesWebSite.Controls.CommandControl;
using questnotesWebSite.Data;
using questnotesWebSite.Utility;
using QuestNotesCommon.Attribute;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using questnotesWebSite.Extend;

namespace questnotesWebSite.Command
{
    [Header("配列変数の操作")]
    [EditableControl(typeof(VariableCollectionCommnadControl))]
    [Description("配列変数を操作します。")]
    public class VariableCollectionCommand : VariableCommandBase
    {
        /// <summary>
        /// No invoke type is declared, so this command carries no special invocation mode.
        /// </summary>
        public override CommandInvokeType CommandInvokerType
        {
            get
            {
                return CommandInvokeType.None;
            }
        }

        /// <summary>
        /// New commands default to appending an empty value at index "0" with no variable chosen.
        /// </summary>
        public VariableCollectionCommand()
            : base()
        {
            OperationType = VariableOperationType.Add;
            Value = "";
            VariableId = "";
            Index = "0";
        }

        public override string ToString()
        {
            //表示用文字列を返す
            if (string.IsNullOrEmpty(Value))
            {
                // When Value is empty, the value part is left out of the display text.
                return string.Format("[{0}]　変数ID:{1}  操作:{2}　インデックス：{3}　", Name, VariableId, OperationType, Index);
            }

            return string.Format("[{0}]　変数ID:{1}　操作:{2}　インデックス：{4}　値:{3}", Name, VariableId, OperationType, Value, Index);
        }

        /// <summary>
        /// Keeps only the entries that int.TryParse accepts and then parses them. For example,
        /// {"3","x","4"} gives [3,4]. Non-numeric text and values outside the int range are
        /// dropped.
        /// </summary>
        private static int[] ParseNumbers(ObservableCollection<string> collection)
        {
            int number = 0;
            return collection.Where(p => int.TryParse(p, out number)).Select(p => int.Parse(p)).ToArray();
        }

        /// <summary>
        /// Chooses the branch from OperationType and changes variableCollection in place. Get,
        /// IndexOf, Count, Max, Min, Average and Contains write their result to targetVariableId.
        /// Run only calls this with a non-negative index. No branch handles Save, so a Save leaves
        /// the collection unchanged here.
        /// </summary>
        private void InvokeCollectionOperation(string replacedValue, ObservableCollection<string> variableCollection, string targetVariableId, int index)
        {
            //値をもとにした操作
            if (OperationType == VariableOperationType.Add)
            {
                //操作方法が追加の場合は追加する
                variableCollection.Add(replacedValue);
            }
            else if (OperationType == VariableOperationType.Insert)
            {
                //インサートの場合は、前後に隙間ができるのでダミーを挿入して数を合わせる
                if (variableCollection.Count() < index)
                {
                    // Insert throws when the index is greater than Count, so the list is padded
                    // with empty strings first. For example, with Count 2 and index 5, three ""
                    // entries are added, and the value then lands at position 5.
                    int dummyCount = index - variableCollection.Count();
                    for (int i = 0; i < dummyCount; i++)
                    {
                        //ダミーを挿入
                        variableCollection.Add("");
                    }
                }

                //インサートでリストに挿入する
                variableCollection.Insert(index, replacedValue);
            }
            else if (OperationType == VariableOperationType.IndexOf)
            {
                //値のインデックスを取得して保存
                questnotesWebSite.Utility.VariableUtility.SetVariableData(targetVariableId, variableCollection.IndexOf(replacedValue), invoker);
            }
            else if (OperationType == VariableOperationType.Get)
            {
                //指定したインデックスの値を取得する
                if (variableCollection.Count() > index)
                {
                    // An index past the end does not throw; the target is set to "" instead.
                    questnotesWebSite.Utility.VariableUtility.SetVariableData(targetVariableId, variableCollection[index], invoker);
                }
                else
                {
                    //配列外の場合は、初期化で設定する
                    questnotesWebSite.Utility.VariableUtility.SetVariableData(targetVariableId, "", invoker);
                }
            }
            else if (OperationType == VariableOperationType.RemoveAt)
            {
                //指定したインデックスの値を削除する
                if (variableCollection.Count() > index)
                {
                    // An out-of-range index is silently ignored rather than thrown on.
                    variableCollection.RemoveAt(index);
                }
            }
            else if (OperationType == VariableOperationType.Clear)
            {
                //配列内をクリアする
                variableCollection.Clear();
            }
            else if (OperationType == VariableOperationType.Shuffle)
            {
                //シャッフルする
                variableCollection.Shuffle();
            }
            else if (OperationType == VariableOperationType.Count)
            {
                //個数を取得する
                questnotesWebSite.Utility.VariableUtility.SetVariableData(targetVariableId, variableCollection.Count.ToString(), invoker);
            }
            else if (OperationType == VariableOperationType.Max)
            {
                //配列の中で大きい値を取得する
                int[] numbers = ParseNumbers(variableCollection);
                // Max throws on an empty sequence, so the length is checked first. When no entry
                // is numeric, the target gets "".
                questnotesWebSite.Utility.VariableUtility.SetVariableData(targetVariableId, numbers.Length > 0 ? numbers.Max().ToString() : "", invoker);
            }
            else if (OperationType == VariableOperationType.Min)
            {
                //配列の中で小さい値を取得する
                int[] numbers = ParseNumbers(variableCollection);
                questnotesWebSite.Utility.VariableUtility.SetVariableData(targetVariableId, numbers.Length > 0 ? numbers.Min().ToString() : "", invoker);
            }
            else if (OperationType == VariableOperationType.Average)
            {
                //配列の中で平均値を取得する
                int[] numbers = ParseNumbers(variableCollection);
                // Average yields a double, so [3,4] gives 3.5 rather than an integer.
                questnotesWebSite.Utility.VariableUtility.SetVariableData(targetVariableId, numbers.Length > 0 ? numbers.Average().ToString() : "", invoker);
            }
            else if (OperationType == VariableOperationType.Contains)
            {
                //配列の中に指定した値が含まれているかチェックする
                var searchedValue = variableCollection.Where(p=>p == replacedValue).FirstOrDefault();
                // FirstOrDefault returns null when no element equals the value. The target then
                // receives the text of true or false.
                if (searchedValue != null)
                {
                    //チェック対象を発見
                    questnotesWebSite.Utility.VariableUtility.SetVariableData(targetVariableId, true.ToString(), invoker);
                }
                else
                {
                    //存在しない
                    questnotesWebSite.Utility.VariableUtility.SetVariableData(targetVariableId, false.ToString(), invoker);
                }
            }
        }

        /// <summary>
        /// Writes the given value at the resolved index of the resolved variable. It uses the
        /// invoker field, so it depends on Run having set it. An index that fails to parse falls
        /// back to 0.
        /// </summary>
        protected override void SetValue(object value)
        {
            //操作値を文字に変換して代入する
            string replacedVariableId = TextUtility.ReplaceAllSpecialText(VariableId, invoker);
           ObservableCollection<string> variableCollection = VariableUtility.GetVariableCollectionData(replacedVariableId);

            int replacedIndex = 0;
            int.TryParse(TextUtility.ReplaceAllSpecialText(Index, invoker), out replacedIndex);
            VariableUtility.SetVariableCollectionData(replacedVariableId, replacedIndex, value.ToString(), invoker);
        }

        /// <summary>
        /// Returns TaskSource.Task right away. The actual work runs later on the dispatcher, and
        /// the task completes only when TaskSource is set.
        /// </summary>
        public override Task<bool> Invoke(EventInvoker eventInvoker)
        {
            base.Invoke(eventInvoker);

            AsyncUtility.DispatcherBeginInvoke(Run, eventInvoker);
            return TaskSource.Task;
        }

        private void Run(EventInvoker eventInvoker)
        {
            // Stored in the invoker field so that InvokeCollectionOperation, SetValue and
            // GetSavingValue resolve text against the same event.
            invoker = eventInvoker;
            string userToken = eventInvoker.ScenarioId;

            var charactarScenario = Manager.UserDataManager.GetCharacterScenario(userToken);

            //変数ID・インデックス値を置き換える
            string replacedVariableId = TextUtility.ReplaceAllSpecialText(VariableId, eventInvoker);
            ObservableCollection<string> variableCollection = VariableUtility.GetVariableCollectionData(replacedVariableId, eventInvoker);

            int replacedIndex = 0;
            // If the resolved index text is not an integer, TryParse leaves 0, so index 0 is used.
            int.TryParse(TextUtility.ReplaceAllSpecialText(Index, eventInvoker), out replacedIndex);

            // The edited flag is cleared only for Save and set for every other operation.
            VariableUtility.ChangeVariableEdited(replacedVariableId, !(OperationType == VariableOperationType.Save));

            //値を置き換える
            string replacedValue = TextUtility.ReplaceAllSpecialText(Value, eventInvoker);
            string targetVariableId = TextUtility.ReplaceAllSpecialText(TargetVariableId, eventInvoker);

            //インデックスがあるかチェック
            if (replacedIndex >= 0)
            {
                // Defaults to "0" when the index is past the end. For example, with 2 items and
                // index 5, oldValue stays "0".
                string oldValue = "0";
                //ある場合は配列操作を行う

                if (variableCollection.Count() > replacedIndex)
                {
                    oldValue = variableCollection[replacedIndex];
                }

                // oldValue is read before the operation runs, so InvokeSingleVarialbe receives the
                // value as it was before the change.
                InvokeCollectionOperation(replacedValue, variableCollection, targetVariableId, replacedIndex);

                InvokeSingleVarialbe(replacedVariableId, oldValue, replacedValue, charactarScenario);
            }
            else
            {
                // A negative index skips every collection operation and completes the task with
                // true.
                TaskSource.TrySetResult(true);
            }
        }
        #region プロパティ

        /// <summary>
        /// 代入先の変数のIDを返します。
        /// </summary>
        [Description("代入先の変数のIDを指定します。")]
        [CommandControlMember(CommandControlMemberType.VariableText)]
        [Header("代入変数ID")]
        public string TargetVariableId { get; set; }
        /// <summary>
        /// インデックスを返します。
        /// </summary>
        [Header("インデックス")]
        [Description("配列の中の操作するコレクションナンバーを指定します。")]
        [CommandControlMember(CommandControlMemberType.VariableNumberEditor)]
        public string Index { get; set; }

        #endregion

        /// <summary>
        /// Serializes the whole resolved collection through SerializeList, using the invoker set
        /// during Run.
        /// </summary>
        protected override string GetSavingValue()
        {
            //文字列を代入する
            string replacedVariableId = TextUtility.ReplaceAllSpecialText(VariableId, invoker);
            ObservableCollection<string> variableCollection = VariableUtility.GetVariableCollectionData(replacedVariableId, invoker);

            return QuestNotesCommon.Utility.SerializeUtility.SerializeList(variableCollection);
        }
    }
}
