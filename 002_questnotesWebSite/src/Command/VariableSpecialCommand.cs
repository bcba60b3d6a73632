/*
 * Assigns a computed value to a script variable. Invoke queues Run on the dispatcher and returns
 * the base task. Run resolves the variable id and marks that variable as edited. If a setter is
 * configured, Run obtains a consumer for it, awaits its value under error handling, and writes
 * that value under the resolved id. Completion is reported through the event invoker's current
 * task at the end of Run.
 */
using System;
using QuestNotesCommon.Variable;
using questnotesWebSite.Command.VariableSetter;
using questnotesWebSite.Data;
using questnotesWebSite.Utility;
using QuestNotesCommon.Attribute;
using System.Threading.Tasks;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Animation;
using questnotesWebSite.Attribute;

namespace questnotesWebSite.Command
{
    /// <summary>
    /// 変数に特殊変数を代入します。
    /// </summary>
    [EditableControl(typeof(questnotesWebSite.Controls.CommandControl.VariableSpecialCommandControl))]
    [Description("変数に特殊変数を代入します。")]
    [Header("特殊変数の代入")]
	public class VariableSpecialCommand : BaseCommand
    {
        /// <summary>
        /// 対象の変数のID
        /// </summary>
        string _VariableId;
        [Description("代入先の変数のIDを指定します。")]
        [Header("変数ID")]
        [CommandControlMemberAttribute( CommandControlMemberType.VariableName)]
        public string VariableId { get { return _VariableId; } set { _VariableId = value; } }

        /// <summary>
        /// 変数セッター
        /// </summary>
        VariableSetterBase _Setter;
        [Description("代入方法を選択します。")]
        [Header("タイプ")]
        public VariableSetterBase Setter { get { return _Setter; } set { _Setter = value; } }

        /// <inheritdoc />
        public override CommandInvokeType CommandInvokerType
        {
            get { return CommandInvokeType.None; }
        }

        /// <inheritdoc />
        public override Task<bool> Invoke(EventInvoker eventInvoker)
        {
            base.Invoke(eventInvoker);
            AsyncUtility.DispatcherBeginInvoke(Run, eventInvoker);

            return TaskSource.Task;
        }

        async void Run(EventInvoker eventInvoker)
        {
            //リプレース
            var replacedId = Utility.TextUtility.ReplaceAllSpecialText(VariableId, eventInvoker);

            // This is marked before the setter check, so a command with no setter still flags the
            // variable as edited but leaves its value unchanged.
            VariableUtility.ChangeVariableEdited(replacedId, true);

            if (Setter != null)
            {

                //変数への代入
                var consumer = QuestNotesCommon.Utility.ConsumerUtility.GetConsumer<VariableConsumerBase, IVariableGetter>(Setter);

                // The await hands control back to the dispatcher until the value arrives. Because
                // Run is async void, the caller sees nothing of its progress except the result set
                // at the end.
                var newValue = await AsyncUtility.InvokeHandlingError(() => consumer.GetValueAsync(eventInvoker));

                VariableUtility.SetVariableData(replacedId, newValue, eventInvoker);

            }


            // Unlike the other commands here, which call TaskSource.TrySetResult, this one signals
            // through eventInvoker. The line is also reached when Setter is null.
            eventInvoker.TrySetResultCurrentTask(true);
        }

        /// <summary>
        /// 初期化
        /// </summary>
        public VariableSpecialCommand()
        {
            VariableId = "";
        }


        /// <summary>
        /// 文字列表記
        /// </summary>
        /// <returns>変数名、タイプ</returns>
        public override string ToString()
        {
            // Example: Name "A", VariableId "v1" and no setter give "[A] 変数:v1". With a setter,
            // its Name is appended after 種類：.
            if (Setter != null)
            {
                return string.Format("[{0}] 変数:{1} 種類：{2}", Name, VariableId, Setter.Name);
            }
            else
                return string.Format("[{0}] 変数:{1}", Name, VariableId);
        }
    }
}
