/*
 * A scripted event command that holds the event flow until the other characters of the party or
 * board reach the same sync point. Invoke adds any count already stored in
 * UserDataManager.SyncWaitDictionary under this SyncId, shows the waiting window, sends an "@sync"
 * go-next request to the service and returns TaskSource.Task. Each later CallNext counts one
 * arrival. When the count reaches the party or board character count, CallNext removes the
 * dictionary entry, hides the window and completes the task with true.
 */
using questnotesWebSite.Attribute;
using questnotesWebSite.Controls.CommandControl;
using questnotesWebSite.Data;
using QuestNotesCommon.Attribute;
using System;
using System.Threading.Tasks;
using System.Xml.Serialization;
using questnotesWebSite.ServiceReference1;

using questnotesWebSite.Manager;
using questnotesWebSite.Utility;
using System.Linq;
namespace questnotesWebSite.Command
{
    [Header("イベント進行待機")]
    [EditableControl(typeof(EventSyncCommandControl))]
    [Description("パーティーやボード内の他キャラクターのイベント進行を待ちます。")]
    public class EventSyncCommand : BaseCommand
    {
        /// <summary>
        /// Passed as the event id of every go-next request this command sends, in both the party
        /// and the board branch.
        /// </summary>
        public const string ServiceNotifyId = "@sync";
       /// <summary>
       /// Number of arrivals counted so far. It starts at 0, is raised by the stored count for
       /// SyncId in Invoke and goes up by one on each CallNext.
       /// </summary>
       private int waitCount;
        private EventInvoker invoker;

        private string syncId;
        private EventSyncType syncType;

        /// <summary>
        /// 待機回数
        /// </summary>
        public int WaitCount
        {
            get { return this.waitCount; }
            set { this.waitCount = value; }
        }


        public EventSyncCommand()
        {
            WaitCount = 0;
        }

        [XmlIgnore]
        public EventInvoker Invoker
        {
            get { return this.invoker; }
            set { this.invoker = value; }
        }

        /// <summary>
        /// Used both as the key into UserDataManager.SyncWaitDictionary and as the last argument of
        /// the service request, so every waiting character has to use the same value.
        /// </summary>
        [CommandControlMemberAttribute(CommandControlMemberType.CheckBox)]
        /// <summary>
        /// 待機者同士識別する一意のものならなんでもよい。
        /// </summary>
        public string SyncId
        {
            get { return this.syncId; }
            set { this.syncId = value; }
        }

        public EventSyncType Type
        {
            get { return this.syncType; }
            set { this.syncType = value; }
        }

        /// <summary>
        /// Counts one arrival and finishes the wait once WaitCount reaches the number of
        /// characters. For example, in a party of 3 with 1 stored for SyncId, Invoke leaves
        /// WaitCount at 1; two CallNext calls raise it to 3, and 3 &lt;= 3 completes the task.
        /// </summary>
        public override void CallNext(string value)
        {
            WaitCount++;
            // In the party branch IsWaitSync is cleared on every call, but in the board branch
            // only when the wait completes. With no party nothing completes here, since Invoke has
            // already finished in that case.
            if (this.Type == EventSyncType.Party)
            {

                if (UserDataManager.UsingCharacter.Party != null)
                {
                    foreach (var character in UserDataManager.UsingCharacter.Party.Character)
                    {
                        character.IsWaitSync = false;
                    }


                    if (UserDataManager.UsingCharacter.Party.Character.Count <= WaitCount)
                    {

                        if (UserDataManager.SyncWaitDictionary.ContainsKey(SyncId))
                        {
                            // The stored count belongs to this wait only, so it is dropped once
                            // the wait is over and does not carry into the next wait with the same
                            // SyncId.
                            UserDataManager.SyncWaitDictionary.Remove(SyncId);
                        }
                        // Hides the waiting window that Invoke opened.
                        MainPage.GetMainViewControl().NavigationWaitngWindow.Visibility = System.Windows.Visibility.Collapsed;
                        // TrySetResult is used so that calls arriving after completion, when
                        // WaitCount is still at or above the count, do not throw.
                        this.TaskSource.TrySetResult(true);
                    }
                }

            }
            else
            {
                if (UserDataManager.UsingCharacter.Board.Character.Count <= WaitCount)
                {
                    foreach (var character in UserDataManager.UsingCharacter.Board.Character)
                    {
                        character.IsWaitSync = false;
                    }
                    if (UserDataManager.SyncWaitDictionary.ContainsKey(SyncId))
                    {
                        UserDataManager.SyncWaitDictionary.Remove(SyncId);
                    }
                    MainPage.GetMainViewControl().NavigationWaitngWindow.Visibility = System.Windows.Visibility.Collapsed;
                    this.TaskSource.TrySetResult(true);
                }
            }
        }


        public override Task<bool> Invoke(EventInvoker eventInvoker)
        {
            base.Invoke(eventInvoker);


            // Arrivals recorded under this SyncId before the command ran are added to the count,
            // so those characters are not waited for again.
            if (UserDataManager.SyncWaitDictionary.ContainsKey(SyncId))
            {
                WaitCount += UserDataManager.SyncWaitDictionary[SyncId];
            }

            //サービスへリクエスト。

            if (this.Type == EventSyncType.Party)
            {
                // Without a party there is no one to wait for, so the task completes at once and
                // no request is sent.
                if (UserDataManager.UsingCharacter.Party != null)
                {
                    var x = MainPage.GetMainViewControl();
                    // The cancel button is collapsed, so the player cannot close the wait; only
                    // CallNext ends it.
                    x.NavigationWaitngWindow.VisibleCancel = System.Windows.Visibility.Collapsed;

                    WindowManager.ShowStaticWindow(x.NavigationWaitngWindow, WindowPositionHorizontal.Center, WindowPositionVertical.None);
                    // The service call runs through AsyncUtility.InvokeByWorker instead of on the
                    // calling thread.
                    AsyncUtility.InvokeByWorker(() => UserDataManager.QuestNotesClient.CharacterInvokeEventGoNextAsync(UserDataManager.UserToken, EventInvokerType.Party, EventSyncCommand.ServiceNotifyId, SyncId));

                }
                else
                {
                    TaskSource.TrySetResult(true);
                }
            }
            else
            {




                var x = MainPage.GetMainViewControl();
                x.NavigationWaitngWindow.VisibleCancel = System.Windows.Visibility.Collapsed;
                WindowManager.ShowStaticWindow(x.NavigationWaitngWindow, WindowPositionHorizontal.Center, WindowPositionVertical.None);

                AsyncUtility.InvokeByWorker(() => UserDataManager.QuestNotesClient.CharacterInvokeEventGoNextAsync(UserDataManager.UserToken, EventInvokerType.Board, EventSyncCommand.ServiceNotifyId, SyncId));

            }


            // In the party and board branches this task completes only through CallNext.
            return TaskSource.Task;
        }


        public override Task<bool> InvokeAsBackground(EventInvoker eventInvoker)
        {
            return null;
        }
    }


}
