/*
 * Implements a scripted wait step. Invoke schedules Run on the dispatcher and immediately hands
 * back TaskSource.Task. Run resolves any special text in Interval against the current invoker and
 * parses the result as milliseconds. It then starts a BackgroundWorker whose DoWork sleeps for
 * that long off the UI thread. When the worker finishes, its completion handler sets the task
 * result to true, so awaiting callers resume only after the delay.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Browser;
using System.ComponentModel;
using System.Threading;
using QuestNotesCommon.Attribute;
using QuestNotesCommon.Message;
using questnotesWebSite.Attribute;
using questnotesWebSite.Controls.CommandControl;
using questnotesWebSite.Data;
using questnotesWebSite.Utility;
using Description = QuestNotesCommon.Attribute.DescriptionAttribute;

namespace questnotesWebSite.Command
{
    [Description("イベントを一時的に停止させます。")]
    [EditableControl(typeof(WaitCommandControl))]
    [Header("ウェイト")]
    public class WaitCommand : BaseCommand
    {
        EventInvoker invoker;
        [Header("インターバル")]
        [CommandControlMember(CommandControlMemberType.Numeric)]
        [Description("イベントを停止する時間を設定します。")]
        public string Interval { get; set; }
        /// <summary>
        /// Milliseconds to sleep. If Interval does not resolve to an integer, Run keeps this value,
        /// which stays 1000 until a parse succeeds.
        /// </summary>
        int intervalInt = 1000;

        public override CommandInvokeType CommandInvokerType
        {
            get
            {
                return CommandInvokeType.None;
            }
        }

        public WaitCommand()
        {
            Interval = "1000";
        }

        public override Task<bool> Invoke(EventInvoker eventInvoker)
        {
            base.Invoke(eventInvoker);
            AsyncUtility.DispatcherBeginInvoke(Run, eventInvoker);
            return TaskSource.Task;
        }

        void Run(EventInvoker eventInvoker)
        {
            invoker = eventInvoker;
            var worker = new BackgroundWorker();
            try
            {
                intervalInt = int.Parse(TextUtility.ReplaceAllSpecialText(Interval, invoker));
            }
            catch (Exception)
            {
            }
            worker.RunWorkerCompleted += worker_RunWorkerCompleted;
            worker.DoWork += worker_DoWork;
            worker.RunWorkerAsync();
        }

        void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // A negative interval other than -1 makes Sleep throw. The catch then ends the
                // work at once, and the task still completes with true.
                Thread.Sleep(intervalInt);
            }
            catch (Exception)
            {

            }
        }

        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            TaskSource.TrySetResult(true);
        }

        public override string ToString()
        {
            return string.Format("[{0}] インターバル:{1}",
                               Name, Interval);
        }
    }
}
