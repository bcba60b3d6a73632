/*
 * Turns an object's visibility on or off by sending a visibility status message for a target ID.
 * Invoke starts the base command and then queues Run on the dispatcher, so it returns the
 * command's task before any message is sent. Run sends the message only when the event invoker
 * says this command needs notifying, and it completes the task with true whether or not a message
 * was sent.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using QuestNotesCommon;
using QuestNotesCommon.Message;
using QuestNotesCommon.Enums;

using questnotesWebSite.Attribute;
using questnotesWebSite.Window;
using questnotesWebSite.Data;
using questnotesWebSite.Manager;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Utility;
using questnotesWebSite.Extend;
using questnotesWebSite.Controls.CommandControl;


using DescriptionAttribute = QuestNotesCommon.Attribute.DescriptionAttribute;
using HeaderAttribute = QuestNotesCommon.Attribute.HeaderAttribute;
using CommandControlMemberAttribute = QuestNotesCommon.Attribute.CommandControlMemberAttribute;
using questnotesWebSite.Controls;

namespace questnotesWebSite.Command
{
    [DescriptionAttribute("オブジェクトの表示・非表示を切り替えます。")]
    [EditableControl(typeof(ChangeVisibilityCommandControl))]
    [HeaderAttribute("オブジェクトの表示・非表示")]
    public class ChangeVisibilityCommand : BaseCommand
	{
        public override CommandInvokeType CommandInvokerType
        {
            get { return CommandInvokeType.OwnWithQuest; }
        }

        [DescriptionAttribute("対象のオブジェクトを表示するか非表示にするかを設定します。")]
        [HeaderAttribute("表示")]
        public bool IsVisible { get; set; }


        /// <summary>
        /// 対象IDを取得・設定します。
        /// </summary>
        [HeaderAttribute("対象ID")]
        [CommandControlMemberAttribute(QuestNotesCommon.Attribute.CommandControlMemberType.Object)]
        [DescriptionAttribute("対象オブジェクトのIDを指定します。")]
        public string TargetId { get; set; }

        /// <summary>
        /// [コマンド名]　の書式で名称を返します。
        /// UI上での表示に使用します。
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return string.Format("[{0}]　", Name);
        }

        public ChangeVisibilityCommand()
        {
            // The target ID defaults to an empty string rather than null, so Run always passes a
            // string to the text expansion.
            TargetId = "";
        }

        /// <summary>
        /// このコマンドを実行します。
        /// この直後非同期処理を実行し、タスクを戻し値として返します。
        /// 非同期処理の終了時、戻り値のタスクを完了として扱います。
        /// </summary>
        /// <param name="eventInvoker">イベント実行者</param>
        public override System.Threading.Tasks.Task<bool> Invoke(EventInvoker eventInvoker)
        {
            base.Invoke(eventInvoker);

            // Run is deferred through the dispatcher, so the caller must wait on the returned task
            // rather than assume the message has already gone out.
            AsyncUtility.DispatcherBeginInvoke<EventInvoker>(this.Run, eventInvoker);

            return this.TaskSource.Task;
        }

        private void Run(EventInvoker eventInvoker)
        {
            // When no notification is needed, the message is skipped but the task is still
            // completed below.
            if (eventInvoker.IsNeedNotify(this))
            {
                // The message names the target by its expanded ID.
                string value = TextUtility.ReplaceAllSpecialText(TargetId, eventInvoker, 0);

                // The message carries visibility as a number: IsVisible true gives 1 and false
                // gives 0.
                int visibleFlag = 0;

                if (IsVisible)
                {
                    visibleFlag = 1;
                }

                StatusMessage status = new StatusMessage()
                {
                    Status = Statuses.IsVisible,
                    Value = visibleFlag,
                    TargetCharacterId = value
                };

                UserDataManager.QuestNotesClient.SendMessage(status, false);
            }

            // TrySetResult is used instead of SetResult, so it does not throw if the task was
            // already completed.
            TaskSource.TrySetResult(true);
        }
	}
}
