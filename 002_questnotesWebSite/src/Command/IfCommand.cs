/*
 * Branches an event on a comparison between a variable and a fixed value. Invoke lets the base
 * class record the invoker, queues Run on the dispatcher and returns the base task, which is
 * finished later by the branch handling in ParentCommandBase. Run acts only when the invoker
 * reports that this command needs notifying. It then picks TrueEventId or FalseEventId from
 * VariableUtility.IsSuitableComparison and passes that id to InvokeEventOrServiceNotice. That
 * method either runs the chosen event locally or reports it to the service.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using QuestNotesCommon.Attribute;
using questnotesWebSite.Data;
using questnotesWebSite.Utility;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Enums;
using questnotesWebSite.Manager;
using System.Threading.Tasks;

namespace questnotesWebSite.Command
{
    /// <summary>
    /// 比較によって分岐するコマンドです。
    /// </summary>
    [Attribute.EditableControl(typeof(Controls.CommandControl.IfCommandControl))]
    [HeaderAttribute("条件分岐")]
    [Description("条件によりコマンドを分岐させます。")]
    public class IfCommand : ParentCommandBase
    {
        public override CommandInvokeType CommandInvokerType
        {
            get { return CommandInvokeType.None; }
        }
        private string _VariableId;
        /// <summary>
        /// 比較に利用する変数のIDを取得・設定します。
        /// </summary>
        [CommandControlMember(CommandControlMemberType.ListVariable)]
        [Header("変数ID")]
        [Description("条件分岐に利用する変数のIDを指定します。")]
        public string VariableId
        {
            get { return _VariableId; }
            set { _VariableId = value; }
        }
        private string _Value;
        /// <summary>
        /// 比較に利用する値を取得・設定します。
        /// </summary>
        [Description("条件分岐に利用する値を設定します。")]
        [Header("値")]
        [CommandControlMember(CommandControlMemberType.Text)]
        public string Value
        {
            get { return _Value; }
            set { _Value = value; }
        }
        private ComparisonOperator _ComparisonOperator;
        /// <summary>
        /// 「変数の値」と「値」との比較演算子を取得・設定します。
        /// この条件を満たす場合、コマンドが繋げられている次のコマンドが実行されます。
        /// </summary>
        [Description("[変数IDで指定した変数]と[値]が[条件]を満たす場合次のコマンドが実行されます。")]
        [Header("条件")]
        public ComparisonOperator ComparisonOperator
        {
            get { return _ComparisonOperator; }
            set { _ComparisonOperator = value; }
        }

        public string TrueEventId
        {
            get;
            set;
        }
        public string FalseEventId
        {
            get;
            set;
        }
        private bool _IsFalseEventNodeEnabled;
        /// <summary>
        /// 条件が満たされない場合の分岐を作るかどうかを取得・設定します。
        /// </summary>
        [Description("条件が満たされない場合の分岐を作るかどうかを設定します。")]
        [Header("偽文に分岐")]
        public bool IsFalseEventNodeEnabled
        {
            get { return _IsFalseEventNodeEnabled; }
            set { _IsFalseEventNodeEnabled = value; }
        }

        /// <summary>
        /// Defaults test the empty variable id for equality with an empty value, with the false
        /// branch switched off.
        /// </summary>
        public IfCommand():base()
        {
            this.ComparisonOperator = ComparisonOperator.Equal;
            this.Value = "";
            this.VariableId = "";
            this.IsFalseEventNodeEnabled = false;
        }
        public override string ToString()
        {
            return string.Format("[{0}] 変数:{1} 条件：{2}　値：{3}",Name, VariableId, ComparisonOperator, Value);
        }

        /// <summary>
        /// Treats the incoming value directly as an event id and runs it locally, skipping the
        /// party and board service notice path.
        /// </summary>
        public override void CallNext(string value)
        {
            this.InvokeEvent(value);
        }
        public override Task<bool> Invoke(EventInvoker eventInvoker)
        {
            base.Invoke(eventInvoker);
            // The comparison runs later on the dispatcher. The returned task completes only when
            // the chosen branch event finishes, or straight away with true when the branch id is
            // empty.
            AsyncUtility.DispatcherBeginInvoke(Run, eventInvoker);
            return this.TaskSource.Task;
        }
        private void Run(EventInvoker eventInvoker)
        {
            if (eventInvoker.IsNeedNotify(this))
            {
                // The variable is resolved through the invoker, so the same command can compare
                // different values in different invocations.
                var isSuitable = VariableUtility.IsSuitableComparison(eventInvoker, VariableId, Value, ComparisonOperator);
                if (isSuitable)
                {
                    this.InvokeEventOrServiceNotice(TrueEventId);
                }
                else
                {
                    // When FalseEventId is null or empty and the branch runs locally, InvokeEvent
                    // completes the task with true without starting any event.
                    this.InvokeEventOrServiceNotice(FalseEventId);
                }
            }
        }
    }
}
