/*
 * Runs an event command that reads one scenario variable, works on it and writes it back. Invoke
 * calls the base Invoke, queues Run on the dispatcher and returns the base TaskSource task at
 * once, so that task is not completed in this file. Run stores the invoker in the shared invoker
 * field, resolves the variable id and the operand through TextUtility, reads the current value and
 * marks the variable as edited unless the operation is Save. It then hands everything to
 * InvokeSingleVarialbe. SetValue and GetSavingValue resolve the id again with the stored invoker,
 * so they need Run to have set it first.
 */
using QuestNotesCommon.Action;
using QuestNotesCommon.Attribute;
using questnotesWebSite.Controls.CommandControl;
using questnotesWebSite.Data;
using questnotesWebSite.Interface;
using questnotesWebSite.Manager;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Utility;
using System;
using System.Threading.Tasks;
using System.ComponentModel;
using System.Windows.Threading;
using questnotesWebSite.Attribute;

namespace questnotesWebSite.Command
{
    [QuestNotesCommon.Attribute.DescriptionAttribute("変数を操作します。")]
    [EditableControl(typeof(VariableCommnadControl))]
    [QuestNotesCommon.Attribute.HeaderAttribute("変数の操作")]
    public class VariableCommand : VariableCommandBase
    {
        public override CommandInvokeType CommandInvokerType
        {
            get { return CommandInvokeType.None; }
        }

        /// <summary>
        /// A new command starts as a substitution with an empty id and an empty value.
        /// </summary>
        public VariableCommand()
        {
            this.OperationType = VariableCommandBase.VariableOperationType.Substitute;
            this.Value = "";
            this.VariableId = "";
        }
        public override string ToString()
        {
            if (string.IsNullOrEmpty(this.Value))
            {
                return string.Format("[{0}]　変数ID:{1}　操作:{2}　", Name, VariableId, OperationType);
            }
            return string.Format("[{0}]　変数ID:{1}　操作:{2}　値:{3}",Name, VariableId,OperationType, Value);
        }
        /// <summary>
        /// 実行
        /// </summary>
        /// <param name="eventInvoker"></param>
        /// <returns></returns>
        public override Task<bool> Invoke(EventInvoker eventInvoker)
        {
            base.Invoke(eventInvoker);
            // Run executes later on the dispatcher thread, so the task returned on the next line
            // is still pending when Invoke returns.
            AsyncUtility.DispatcherBeginInvoke<EventInvoker>(Run, eventInvoker);
            return this.TaskSource.Task;
        }

        private void Run(EventInvoker eventInvoker)
        {
            // Kept in a field because SetValue and GetSavingValue receive no invoker of their own.
            this.invoker = eventInvoker;

            string scenarioId = eventInvoker.ScenarioId;
            CharacterScenario nowScenario = UserDataManager.GetCharacterScenario(scenarioId);
            //変数名を確定
            string variableId = TextUtility.ReplaceAllSpecialText(this.VariableId, eventInvoker);
            //変数値の取得
            string targetString = VariableUtility.GetVariableData(variableId, eventInvoker);
            //操作値を確定
            string operateString = TextUtility.ReplaceAllSpecialText(this.Value,eventInvoker);

            // Every operation except Save flags the variable as edited.
            VariableUtility.ChangeVariableEdited(variableId, this.OperationType != VariableOperationType.Save);

            this.InvokeSingleVarialbe(variableId,targetString,operateString,nowScenario);
        }

        protected override void SetValue(object value)
        {
            // The id is resolved again here, not cached from Run, so it uses the invoker stored by
            // the most recent Run.
            string variableId = TextUtility.ReplaceAllSpecialText(this.VariableId, invoker);
            VariableUtility.SetVariableData(variableId, value,invoker);
        }

        protected override string GetSavingValue()
        {
            string variableId = TextUtility.ReplaceAllSpecialText(this.VariableId, invoker);
            return VariableUtility.GetVariableData(variableId, invoker);
        }
    }
    /// <summary>
    /// Plain holder that pairs an invoker with a variable id.
    /// </summary>
    public class VariableCommandUserState
    {
        EventInvoker invoker;
        string variableId;

        public EventInvoker Invoker
        {
            get { return this.invoker; }
            set { this.invoker = value; }
        }
        public string VariableId
        {
            get { return this.variableId; }
            set { this.variableId = value; }
        }
    }
}
